/*
 * Turns selected open creditor lines into a payment journal and into a BEC bank payment file. The
 * two journal methods start tracked work and create one journal. For each chosen row they take the
 * next voucher number from the Finans series, post a payout line against cbFinansKonto and insert
 * a settlement row, then commit everything or roll everything back. The file method maps each
 * chosen row by payment form to a domestic, international or giro record, merging form 1 and 2
 * rows that share a pay_together key. It writes the tables through CreateBankFile and merges the
 * new .tmp files into one .dat file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;

using Infragistics.Win.UltraWinEditors;

namespace Landaro.Bank
{
    public partial class CreditorPayments :System.Windows.Forms.Form
    {
        #region Create Kassekladde
        /// <summary>
        /// Returns true only after CommitTransAction, and each failure path rolls back, shows the
        /// same message and returns false. Rows are read by column name, so the table needs
        /// MakeThisCreditorLine, MakeCreditorLineIsOk, PayBelobVAL, BelobVAL, UdlignetBelobRV,
        /// KontoNr, PayDate, KreBilagsNr, Valuta, Kurs and id. A missing column throws inside the
        /// try and ends in the catch.
        /// </summary>
        private bool CreateKasseKladde(System.Data.DataTable _dtCreditorLines)
        {
            bool _ret = false;
            DateTime _bookDate = DateTime.Today;

            bool _ok = true;
            int _serieBilagsNummer = 0;

            // The name is kept in the class field _kladdeName, so it outlives this call, and two
            // runs on the same day give journals with the same name.
            _kladdeName = "Kreditor betalinger " + DateTime.Today.ToShortDateString();

            LandaroKasseKladde _kkladde = new LandaroKasseKladde();

            // Only an empty series name is replaced. The default is written back to the field
            // BilagsNummerSerie, so later calls use it too.
            if (BilagsNummerSerie == "")
            {
                BilagsNummerSerie = "Bilagsnr";
            }

            _kkladde.InUse = false;
            _kkladde.Keep = false;
            _kkladde.Kladddenavn = _kladdeName;
            _kkladde.LastBookedDate = DateTime.Today;
            // MKonto and MType stay null on the journal header because every line below carries
            // its own counter account, cbFinansKonto.Text, and its own type, Finans.
            _kkladde.MKonto = null;
            _kkladde.MType = null;
            _kkladde.NummerSerieName = BilagsNummerSerie;
            _kkladde.Standing = false;
            _kkladde.UdligningerPopup = false;
            _kkladde.Username = "";
            _kkladde.Auto_F5 = true;
            _kkladde.external_annex_col = false;
            _kkladde.unique_guid_tmp = "";
            _kkladde.Auto_F5_MKonto = true;

            if (_ok)
            {
                // bookF creates the journal, creates each line and advances the voucher series,
                // all inside the tracking started below.
                BookingFuncs bookF = new BookingFuncs();

                LandaroKasseKladdePost _kkladdePost = new LandaroKasseKladdePost();

                try
                {
                    // From here every exit goes through CommitTransAction or RollBackTracking. If
                    // CreateKasseKladde succeeds but returns an id of zero or less, the loop is
                    // skipped with _ok still true, so the empty journal is committed and true is
                    // returned.
                    BookingFuncs.StartTracking();

                    int _kladdeID = 0;

                    // Only a successful create that also returns an id above zero opens the line
                    // loop; if the create call fails, the work is rolled back and the method
                    // returns false with a message.
                    if (bookF.CreateKasseKladde(_kkladde, true, out _kladdeID))
                    {
                        if (_kladdeID > 0)
                        {
                            // Every row of the table is visited and the flags decide which are
                            // posted. Once _ok has turned false, later chosen rows still read a
                            // series number but post nothing.
                            foreach (DataRow _row in _dtCreditorLines.Rows)
                            {
                                bool makeCreditorLine = false;
                                bool.TryParse(_row["MakeThisCreditorLine"].ToString(), out makeCreditorLine);
                                bool makeCreditorLineIsOk = false;
                                bool.TryParse(_row["MakeCreditorLineIsOk"].ToString(), out makeCreditorLineIsOk);

                                // Both the selection flag and the validation flag must parse as
                                // true; a missing or unparsable value leaves the flag false and
                                // the row is skipped.
                                if (makeCreditorLine && makeCreditorLineIsOk)
                                {
                                    // Each posted line takes the next voucher number from the
                                    // "Finans" series and writes back number + 1, so every line
                                    // gets its own voucher number. A series value of zero or less
                                    // sets _ok to false, which skips the line and ends in a
                                    // rollback after the loop.
                                    _serieBilagsNummer = DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");

                                    if (_ok && _serieBilagsNummer > 0)
                                    {
                                        // Example: the series stands at 1041, so this line gets
                                        // voucher 1041 and the series is set to 1042 before the
                                        // line is created.
                                        _ok = bookF.SetNummerSerieBilag(BilagsNummerSerie, _serieBilagsNummer + 1, "Finans", false);
                                    }
                                    else
                                    {
                                        _ok = false;
                                    }

                                    decimal payBeloBVAL = 0;
                                    // A missing or unparsable amount gives 0, and the line is
                                    // still posted with a zero amount.
                                    decimal.TryParse(_row["PayBelobVAL"].ToString(), out payBeloBVAL);

                                    decimal beloBVAL = 0;
                                    decimal.TryParse(_row["BelobVAL"].ToString(), out beloBVAL);
                                    // The open amount and the settled amount are sign-flipped so
                                    // they can be compared with the positive amount being paid.
                                    beloBVAL *= decimal.MinusOne;

                                    decimal RestVal = 0;
                                    decimal.TryParse(_row["UdlignetBelobRV"].ToString(), out RestVal);
                                    RestVal *= decimal.MinusOne;

                                    // KontoNr is both the creditor account the line is posted to
                                    // (DKontoNr) and the account of the settlement row.
                                    string kontoNr = _row["KontoNr"].ToString();
                                    DateTime payDate = DateTime.Today;
                                    if (!DateTime.TryParse(_row["PayDate"].ToString(), out payDate)) payDate = DateTime.Today;
                                    // The creditor's voucher number goes into the line text as
                                    // "Betaling " plus the number, and into Eksternt_BilagsNr.
                                    string kreBilagsNr = _row["KreBilagsNr"].ToString();

                                    string payText = "Betaling " + kreBilagsNr;
                                    // An empty Valuta falls back to the active standard currency.
                                    string valuta = _row["Valuta"].ToString() != "" ? _row["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                    decimal kurs = 0;
                                    decimal.TryParse(_row["Kurs"].ToString(), out kurs);
                                    // Settled amount and payment in own currency at the line's rate per 100.
                                    if (kurs != 0 && kurs != 100) RestVal = RestVal * 100 / kurs;
                                    decimal payBeloBRV = (kurs == 0 || kurs == 100 ? payBeloBVAL : payBeloBVAL * kurs / 100);

                                    if (_ok)
                                    {
                                        // A new post object is made per line, so no value from the
                                        // previous line carries over.
                                        _kkladdePost = new LandaroKasseKladdePost();

                                        _kkladdePost.Belob = payBeloBVAL;
                                        // The voucher number is the one read before the series was
                                        // advanced.
                                        _kkladdePost.BilagsNr = _serieBilagsNummer;
                                        _kkladdePost.Company = GlobalVar.ActiveId;
                                        _kkladdePost.Dato = payDate;
                                        _kkladdePost.Dim = "";
                                        _kkladdePost.DKontoNr = kontoNr;
                                        _kkladdePost.DType = "Kreditor";
                                        _kkladdePost.Eksternt_BilagsNr = kreBilagsNr;
                                        // KladdeId ties every line to the journal created above.
                                        _kkladdePost.KladdeId = _kladdeID;
                                        // A rate that is missing or parses to zero falls back to
                                        // 100.
                                        _kkladdePost.Kurs = (kurs == 0 ? 100.0m : kurs);
                                        _kkladdePost.Mkonto = cbFinansKonto.Text;
                                        _kkladdePost.Moms = 0;
                                        _kkladdePost.MomsKode = "";
                                        _kkladdePost.MType = "Finans";
                                        // Netto equals Belob because the line carries no VAT: Moms
                                        // is 0 and MomsKode is empty.
                                        _kkladdePost.Netto = payBeloBVAL;
                                        _kkladdePost.Tekst = payText;
                                        _kkladdePost.Valuta = valuta;
                                        // Every line is a payout whose due date is its payment
                                        // date.
                                        _kkladdePost.post_type = "payout";
                                        _kkladdePost.due_date = payDate;
                                        _kkladdePost.belobRV = payBeloBRV;
                                        _kkladdePost.nettoRV = payBeloBRV;

                                        // The id of the line just created is read back from the
                                        // table identity right after the insert. The settlement
                                        // row below depends on this order; another insert in
                                        // between would give it the wrong line id.
                                        _ok = bookF.CreateKasseKladdeLinje(_kkladdePost, true);
                                        // A failed line leaves _ok false. No settlement row is
                                        // made for it, the remaining rows post nothing, and the
                                        // run is rolled back after the loop.
                                        if (_ok)
                                        {

                                        int _kkladdelinjeid = 0;

                                        DB_ToolBox DBtools = new DB_ToolBox();
                                        string _kladdelinjeidstr = DBtools.GetIdentityFromTable("KasseKladde");

                                        // If the identity text does not parse, the settlement row
                                        // is linked to line id 0.
                                        int.TryParse(_kladdelinjeidstr, out _kkladdelinjeid);

                                        decimal _udgivetBeloBVAL = 0;
                                        // Remaining open amount before this payment. Example:
                                        // BelobVAL -1000 and UdlignetBelobRV -200 become 1000 and
                                        // 200, giving 800.
                                        decimal.TryParse((beloBVAL - RestVal).ToString(), out _udgivetBeloBVAL);

                                        decimal restBeloBVAL = 0;
                                        // What stays open after this payment. Example: 800 - 300 =
                                        // 500 keeps the item open; 800 - 800 = 0 closes it.
                                        decimal.TryParse((_udgivetBeloBVAL - payBeloBVAL).ToString(), out restBeloBVAL);

                                        // _dtUdligninger_2Kladde is a class field. Its rows build
                                        // up over the lines of this call and are not cleared here,
                                        // but each insert is handed only the newest row's index.
                                        DataRow _newUdligRow = _dtUdligninger_2Kladde.NewRow();

                                        _newUdligRow["Company"] = GlobalVar.ActiveId;
                                        _newUdligRow["KasseKladdeId"] = _kladdeID;
                                        _newUdligRow["KasseKladdeLineId"] = _kkladdelinjeid;
                                        // PostRefId links the settlement to the open item through
                                        // the row's id column. PostType takes the class field
                                        // _UdligningsType as an integer.
                                        _newUdligRow["PostRefId"] = _row["id"];
                                        _newUdligRow["PostType"] = (int)_UdligningsType;
                                        _newUdligRow["KontoNr"] = kontoNr;
                                        // The settlement row carries the payment with the opposite
                                        // sign to the journal line.
                                        _newUdligRow["BelobRV"] = payBeloBRV * decimal.MinusOne;
                                        _newUdligRow["BelobVAL"] = payBeloBVAL * decimal.MinusOne;
                                        // The item closes when the remainder is zero or negative,
                                        // so overpaying also closes it.
                                        _newUdligRow["ClosePost"] = ((restBeloBVAL > 0 ? 0 : 1) == 1 ? true : false);

                                        _dtUdligninger_2Kladde.Rows.Add(_newUdligRow);
                                        // AcceptChanges runs before the insert, and the insert
                                        // only takes the last row by index, so the new row must be
                                        // added first.
                                        _dtUdligninger_2Kladde.AcceptChanges();

                                        // The insert is passed
                                        // GlobalVar.sqlTransactiontrackingConnection and
                                        // GlobalVar.Transaction together with the index of the row
                                        // just added.
                                        DbFunctionsAll.DoInsertTA(_dtUdligninger_2Kladde, _dtUdligninger_2Kladde.Rows.Count - 1, 0, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                    }
                                }
                            }
                        }

                        if (_ok)
                        {
                            // Commit covers the journal, every line and every settlement row as
                            // one unit; a single failed line sets _ok to false and rolls all of
                            // them back.
                            BookingFuncs.CommitTransAction();
                            _ret = true;
                        }
                        else
                        {
                            BookingFuncs.RollBackTracking();
                            _ret = false;
                            // The same message is shown whether a voucher number, a line or the
                            // series update failed.
                            MessageBox.Show("Betalingskladde fejlede!");
                        }
                    }
                    else
                    {
                        // Reached when the journal create itself returns false, before any line is
                        // tried.
                        BookingFuncs.RollBackTracking();
                        _ret = false;
                        MessageBox.Show("Betalingskladde fejlede!");
                    }
                }
                catch
                {
                    // Any exception, including a failing parse of a non-numeric column, rolls back
                    // all tracked work and returns false.
                    BookingFuncs.RollBackTracking();
                    _ret = false;
                    MessageBox.Show("Betalingskladde fejlede!");
                }
            }
            return _ret;
        }

        /// <summary>
        /// Same flow as CreateKasseKladde, but only MakeThisCreditorLine is checked, and the open
        /// amounts are read as double.
        /// </summary>
        private bool CreateKasseKladdeNordea(System.Data.DataTable _dtCreditorLines)
        {
            // Every failure path here, as in CreateKasseKladde, rolls back, shows the message and
            // returns false.
            bool _ret = false;
            DateTime _bookDate = DateTime.Today;

            bool _ok = true;
            int _serieBilagsNummer = 0;

            // _kladdeName is overwritten with the same dated name that CreateKasseKladde uses.
            _kladdeName = "Kreditor betalinger " + DateTime.Today.ToShortDateString();

            LandaroKasseKladde _kkladde = new LandaroKasseKladde();

            if (BilagsNummerSerie == "")
            {
                BilagsNummerSerie = "Bilagsnr";
            }

            _kkladde.InUse = false;
            _kkladde.Keep = false;
            _kkladde.Kladddenavn = _kladdeName;
            _kkladde.LastBookedDate = DateTime.Today;
            _kkladde.MKonto = null;
            _kkladde.MType = null;
            _kkladde.NummerSerieName = BilagsNummerSerie;
            _kkladde.Standing = false;
            _kkladde.UdligningerPopup = false;
            _kkladde.Username = "";
            _kkladde.Auto_F5 = true;
            _kkladde.external_annex_col = false;
            // unique_guid_tmp is not assigned here, so it keeps the value a new LandaroKasseKladde
            // starts with.
            _kkladde.Auto_F5_MKonto =true;

            if (_ok)
            {
                BookingFuncs bookF = new BookingFuncs();

                LandaroKasseKladdePost _kkladdePost = new LandaroKasseKladdePost();

                try
                {
                    BookingFuncs.StartTracking();

                    int _kladdeID = 0;

                    if (bookF.CreateKasseKladde(_kkladde, true, out _kladdeID))
                    {
                        // As in CreateKasseKladde, an id of zero or less skips the loop, and the
                        // empty journal is still committed.
                        if (_kladdeID > 0)
                        {
                            foreach (DataRow _row in _dtCreditorLines.Rows)
                            {
                                bool makeCreditorLine = false;
                                bool.TryParse(_row["MakeThisCreditorLine"].ToString(), out makeCreditorLine);

                                // MakeCreditorLineIsOk is not checked here, so every selected row
                                // is posted.
                                if (makeCreditorLine)
                                {
                                    // Each posted row still takes and advances one voucher number
                                    // from the Finans series.
                                    _serieBilagsNummer = DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");

                                    if (_ok && _serieBilagsNummer > 0)
                                    {
                                        _ok = bookF.SetNummerSerieBilag(BilagsNummerSerie, _serieBilagsNummer + 1, "Finans", false);
                                    }
                                    else
                                    {
                                        _ok = false;
                                    }

                                    decimal payBeloBVAL = 0;
                                    decimal.TryParse(_row["PayBelobVAL"].ToString(), out payBeloBVAL);

                                    double beloBVAL = 0;
                                    // Double values are turned back into decimal below through
                                    // ToString and TryParse. If that text does not parse, the
                                    // result is 0, and the item is then treated as closed.
                                    double.TryParse(_row["BelobVAL"].ToString(), out beloBVAL);
                                    // Example: BelobVAL -1000.0 becomes 1000.0.
                                    beloBVAL *= (-1);

                                    // As in CreateKasseKladde, RestVal is negated, so the open
                                    // amount works out as -BelobVAL + UdlignetBelobRV.
                                    double RestVal = 0;
                                    double.TryParse(_row["UdlignetBelobRV"].ToString(), out RestVal);
                                    RestVal *= (-1);

                                    string kontoNr = _row["KontoNr"].ToString();
                                    DateTime payDate = DateTime.Today;
                                    if (!DateTime.TryParse(_row["PayDate"].ToString(), out payDate)) payDate = DateTime.Today;
                                    string kreBilagsNr = _row["KreBilagsNr"].ToString();

                                    string payText = "Betaling " + kreBilagsNr;
                                    string valuta = _row["Valuta"].ToString() != "" ? _row["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                    decimal kurs = 0;
                                    decimal.TryParse(_row["Kurs"].ToString(), out kurs);
                                    // Settled amount and payment in own currency at the line's rate per 100.
                                    if (kurs != 0 && kurs != 100) RestVal = RestVal * 100 / (double)kurs;
                                    decimal payBeloBRV = (kurs == 0 || kurs == 100 ? payBeloBVAL : payBeloBVAL * kurs / 100);
                                    
                                    if (_ok)
                                    {
                                        _kkladdePost = new LandaroKasseKladdePost();

                                        _kkladdePost.Belob = payBeloBVAL;
                                        _kkladdePost.BilagsNr = _serieBilagsNummer;
                                        _kkladdePost.Company = GlobalVar.ActiveId;
                                        _kkladdePost.Dato = payDate;
                                        _kkladdePost.Dim = "";
                                        _kkladdePost.DKontoNr = kontoNr;
                                        _kkladdePost.DType = "Kreditor";
                                        _kkladdePost.Eksternt_BilagsNr = kreBilagsNr;
                                        _kkladdePost.KladdeId = _kladdeID;
                                        _kkladdePost.Kurs = (kurs == 0 ? 100.0m : kurs);
                                        _kkladdePost.Mkonto = cbFinansKonto.Text;
                                        _kkladdePost.Moms = 0;
                                        _kkladdePost.MomsKode = "";
                                        _kkladdePost.MType = "Finans";
                                        _kkladdePost.Netto = payBeloBVAL;
                                        _kkladdePost.Tekst = payText;
                                        _kkladdePost.Valuta = valuta;
                                        _kkladdePost.post_type = "payout";
                                        _kkladdePost.due_date = payDate;
                                        _kkladdePost.belobRV = payBeloBRV;
                                        _kkladdePost.nettoRV = payBeloBRV;
                                        // A failed line stops posting for the remaining rows and
                                        // ends in rollback, as in CreateKasseKladde.
                                        _ok = bookF.CreateKasseKladdeLinje(_kkladdePost, true);
                                        if (_ok)
                                        {
                                        int _kkladdelinjeid = 0;
           
                                        DB_ToolBox DBtools = new DB_ToolBox();
                                        string _kladdelinjeidstr = DBtools.GetIdentityFromTable("KasseKladde");
                                        // An unparsable identity links the settlement row to line
                                        // id 0.
                                        int.TryParse(_kladdelinjeidstr, out _kkladdelinjeid);

                                        decimal _udgivetBeloBVAL = 0;
                                        // Example: 1000.0 - 200.0 gives the text 800, which parses
                                        // back to 800m.
                                        decimal.TryParse((beloBVAL - RestVal).ToString(), out _udgivetBeloBVAL);

                                        decimal restBeloBVAL = 0;
                                        // The remainder mixes the converted double value with the
                                        // decimal payment. Example: 800 - 300 = 500 leaves the
                                        // item open.
                                        decimal.TryParse((_udgivetBeloBVAL - payBeloBVAL).ToString(), out restBeloBVAL);


                                        DataRow _newUdligRow = _dtUdligninger_2Kladde.NewRow();

                                        _newUdligRow["Company"] = GlobalVar.ActiveId;
                                        _newUdligRow["KasseKladdeId"] = _kladdeID;
                                        _newUdligRow["KasseKladdeLineId"] = _kkladdelinjeid;
                                        _newUdligRow["PostRefId"] = _row["id"];
                                        _newUdligRow["PostType"] = (int)_UdligningsType;
                                        _newUdligRow["KontoNr"] = kontoNr;
                                        _newUdligRow["BelobRV"] = payBeloBRV * decimal.MinusOne;
                                        _newUdligRow["BelobVAL"] = payBeloBVAL * decimal.MinusOne;
                                        // A remainder of zero or less closes the item, so
                                        // overpaying closes it too.
                                        _newUdligRow["ClosePost"] = ((restBeloBVAL > 0 ? 0 : 1) == 1 ? true : false);

                                        _dtUdligninger_2Kladde.Rows.Add(_newUdligRow);
                                        // The row is added and accepted before the insert, which
                                        // is handed only the last index.
                                        _dtUdligninger_2Kladde.AcceptChanges();

                                        DbFunctionsAll.DoInsertTA(_dtUdligninger_2Kladde, _dtUdligninger_2Kladde.Rows.Count - 1, 0, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                    }
                                }
                            }
                        }

                        if (_ok)
                        {
                            BookingFuncs.CommitTransAction();
                            _ret = true;
                        }
                        else
                        {
                            BookingFuncs.RollBackTracking();
                            _ret = false;
                            MessageBox.Show("Betalingskladde fejlede!");
                        }
                    }
                    else
                    {
                        BookingFuncs.RollBackTracking();
                        _ret = false;
                        MessageBox.Show("Betalingskladde fejlede!");
                    }

                }
                catch
                {
                    // Any exception in the loop, such as a missing column or relation, rolls back
                    // all tracked work and returns false.
                    BookingFuncs.RollBackTracking();
                    _ret = false;
                    MessageBox.Show("Betalingskladde fejlede!");
                }
            }
            return _ret;
        }
        #endregion Create Kassekladde

        /////////////////////////////////////////////////////
        #region BankFiles

        private string CreateBankAcount(string _regNo, string _kontoNr)
        {
            // Builds the receiving or paying account text. Example: reg 1234 and account 567890
            // give 1234 + 0000567890 = 12340000567890. When the two lengths add up to more than
            // 14, the registration number is dropped and the account alone is padded to 14, so reg
            // 1234 with account 12345678901 gives 00012345678901. A registration number longer
            // than four characters can give more than 14 characters, which the callers cut to 14.
            string retBankAcount = "";
            if (_kontoNr.Length + _regNo.Length > 14)
            {
                retBankAcount = _kontoNr.PadLeft(14, '0');
            }
            else
            {
                retBankAcount = _regNo + _kontoNr.PadLeft(10, '0');
            }
            return retBankAcount;
        }

        /// <summary>
        /// Builds rows for the BEC domestic (ERH35x) and international (ERH400) records from the
        /// selected lines, writes each table through CreateBankFile, then merges the .tmp files
        /// into one .dat file. Returns false if any step fails.
        /// </summary>
        private bool CreatePosterToTableBEC(System.Data.DataTable _dtCreditorLines_)
        {
            bool _ret = false;
            // prevTmpFiles stays null if building the rows throws, but then _ret is false and the
            // Except below is never reached.
            string[] prevTmpFiles = null;

            // _dtBEC collects every domestic and giro record (ERH356, ERH352, ERH351, ERH358), and
            // _dtInt only the ERH400 records.
            System.Data.DataTable _dtBEC = CreateTableToBEC_ERH356();
            System.Data.DataTable _dtInt = CreateTableToBEC_ERH400();

            try
            {
                // The from-account is built once and used for all records. A null Value on either
                // editor makes ToString throw, and the catch returns false.
                string _payFromAccountFile = CreateBankAcount(tbPayFromRegno.Value.ToString(), tbPayFromKonto.Value.ToString());

                // Holds the pay_together keys that have already been written. The first row found
                // with a key takes the amounts of all rows with that key, and later rows with the
                // same key are skipped.
                List<string> pay_together = new List<string>();

                // Rows are handled in table order. For a pay_together key, the first chosen form 1
                // or 2 row in that order carries the merged amount together with its own date,
                // account and starting text.
                foreach (DataRow _row in _dtCreditorLines_.Rows)
                {
                    bool makeCreditorLine = false;
                    bool.TryParse(_row["MakeThisCreditorLine"].ToString(), out makeCreditorLine);
                    bool makeCreditorLineIsOk = false;
                    bool.TryParse(_row["MakeCreditorLineIsOk"].ToString(), out makeCreditorLineIsOk);
                    int paymentMethod = 0;
                    // An unparsable payment form becomes 0, which matches no case, so such a row
                    // is left out of the file.
                    int.TryParse(_row["Betalingsform"].ToString(), out paymentMethod);

                    bool addPayline = true;
                    string pay_together_value = "";
                    // A DBNull key reads as an empty string, and an empty key is never merged.
                    pay_together_value = _row["pay_together"].ToString();

                    // A row is skipped only when its key was already added, and keys are only
                    // added by payment methods 1 and 2. Giro rows (method 3) that share a key are
                    // each written on their own.
                    if (pay_together_value != "")
                    {
                        foreach (string pt in pay_together)
                        {
                            if (pay_together_value == pt)
                            {
                                addPayline = false;
                                break;
                            }
                        }
                    }

                    // Supplier data is looked up only for rows that will be written.
                    if (makeCreditorLine && makeCreditorLineIsOk && addPayline)
                    {
                        // The parent row through Rel_Kreditor_Poster supplies name, address, our
                        // reference and bank data. The relation must exist in the row's DataSet,
                        // or the call throws and the method returns false.
                        System.Data.DataRow _rowSupplier = _row.GetParentRow("Rel_Kreditor_Poster");

                        // If the supplier parent row is missing, these placeholder texts go into
                        // the file as the name and reference.
                        string kreditorRef = "Fejl ikke fundet";
                        string supplierName = "Fejl ikke fundet";
                        string supplierName1 = "";
                        string supplierAdr1 = "";
                        string supplierAdr2 = "";
                        string supplierAdr3 = "";
                        string myRef = "";
                        string swift = "";
                        string bankNavn = "";
                        string bankAdr1 = "";
                        string bankAdr2 = "";
                        string clearingkode = "";

                        if (_rowSupplier != null)
                        {
                            supplierName1 = _rowSupplier["Navn"].ToString();

                            // VortNr becomes KortRef on ERH356 records. When it is empty, the
                            // active company name is used instead, also cut to 20 characters.
                            myRef = _rowSupplier["VortNr"].ToString();
                            if (myRef == "")
                                myRef = GlobalVar.ActiveCompanyName;

                            supplierAdr1 = _rowSupplier["Adresse1"].ToString();
                            supplierAdr2 = _rowSupplier["Adresse2"].ToString();
                            // Postcode and city are joined with a space, so when both are empty
                            // the third address line is a single space.
                            supplierAdr3 = _rowSupplier["PostNr"].ToString() + " " + _rowSupplier["Bynavn"].ToString();

                            // SWIFT and bank name come from the supplier card first and fall back
                            // to the payment line's own BankSWITFT and BankNavn.
                            swift = _rowSupplier["BankSWITFT"].ToString();
                            if (swift == "")
                                swift = _row["BankSWITFT"].ToString();

                            bankNavn = _rowSupplier["BankNavn"].ToString();
                            if (bankNavn == "")
                                bankNavn = _row["BankNavn"].ToString();

                            // Bank addresses come only from the supplier card, with no line
                            // fallback.
                            bankAdr1 = _rowSupplier["BankAdr1"].ToString();
                            bankAdr2 = _rowSupplier["BankAdr2"].ToString();

                            // clearingkode is set to an empty string on both paths, so
                            // ClearingsKode and KreditorBankAdr3 are written empty.
                            clearingkode = "";

                            // The reference field is cut to 20 characters for domestic payments
                            // and to 16 for international payments (method 2).
                            if (paymentMethod != 2)
                            {
                                if (supplierName1.Length > 20)
                                {
                                    kreditorRef = _rowSupplier["Navn"].ToString().Substring(0, 20);
                                }
                                else
                                {
                                    kreditorRef = _rowSupplier["Navn"].ToString();
                                }
                            }
                            else if (paymentMethod == 2)
                            {
                                if (supplierName1.Length > 16)
                                {
                                    kreditorRef = _rowSupplier["Navn"].ToString().Substring(0, 16);
                                }
                                else
                                {
                                    kreditorRef = _rowSupplier["Navn"].ToString();
                                }
                            }

                            // ToCreditorName keeps up to 35 characters. A 40-character name is cut
                            // to 35 there, while the reference above keeps only 20 or 16.
                            if (supplierName1.Length > 35)
                            {
                                supplierName = _rowSupplier["Navn"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                supplierName = _rowSupplier["Navn"].ToString();
                            }

                            // Each supplier address line is cut to 35 characters.
                            if (supplierAdr1.Length > 35)
                            {
                                supplierAdr1 = supplierAdr1.Substring(0, 35);
                            }

                            if (supplierAdr2.Length > 35)
                            {
                                supplierAdr2 = supplierAdr2.Substring(0, 35);
                            }

                            if (supplierAdr3.Length > 35)
                            {
                                supplierAdr3 = supplierAdr3.Substring(0, 35);
                            }

                            // SWIFT is cut to 11 characters.
                            if (swift.Length > 11)
                            {
                                swift = swift.Substring(0, 11);
                            }


                            // The bank name keeps the line fallback taken above; the addresses
                            // read the supplier values again.
                            if (bankNavn.Length > 35)
                            {
                                bankNavn = bankNavn.Substring(0, 35);
                            }
                            else
                            {
                                bankNavn = (_rowSupplier["BankNavn"].ToString() != "" ? _rowSupplier["BankNavn"].ToString() : bankNavn);
                            }

                            // The bank address is read again from the supplier row and cut to 35
                            // characters.
                            if (bankAdr1.Length > 35)
                            {
                                bankAdr1 = _rowSupplier["BankAdr1"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                bankAdr1 = _rowSupplier["BankAdr1"].ToString();
                            }

                            if (bankAdr2.Length > 35)
                            {
                                bankAdr2 = _rowSupplier["BankAdr2"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                bankAdr2 = _rowSupplier["BankAdr2"].ToString();
                            }

                            clearingkode = "";
                        }
                     
                        DateTime payDate = DateTime.Today;
                        // An unreadable PayDate sends the payment with today's date.
                        if (!DateTime.TryParse(_row["PayDate"].ToString(), out payDate))
                            payDate = DateTime.Today;
                        string valuta = _row["Valuta"].ToString(); // kan være tom kar => DK

                        decimal belobToPay = 0;
                        // PayBelobVAL is the amount of this row alone; for merged rows the other
                        // amounts are added to it below.
                        decimal.TryParse(_row["PayBelobVAL"].ToString(), out belobToPay);

                        // The amount is written with two decimals and a dot separator whatever the
                        // culture. Example: 1234,5 becomes "1234.50".
                        string belob = belobToPay.ToString("###0.00");
                        belob = belob.Replace(",", ".");

                        string payToAccount = "";
                        string payToIBAN = "";
                        int bankOCRArtId = 0;

                        // The payment text is PayText, or the creditor voucher number when PayText
                        // is empty.
                        string payText = (_row["PayText"].ToString() != "" ? _row["PayText"].ToString() : _row["KreBilagsNr"].ToString());

                        switch (paymentMethod)
                        {
                            case 1:                                                       // KREDITOR - Pbs - konto
                                // The receiving account is built by CreateBankAcount from the
                                // line's own registration and account number, so the same
                                // 14-character rules apply.
                                payToAccount = CreateBankAcount(_row["BankRegNr"].ToString(), _row["BankKontoNr"].ToString());
                                int idx = 0;
                                // The id is parsed so that the merge loop can leave this row out
                                // by comparing its text with each row's id.
                                int.TryParse(_row["id"].ToString(), out idx);
                                if (pay_together_value != "")
                                {
                                    // The key is recorded before the sum is built, so any later
                                    // row with this key is skipped by the check above.
                                    pay_together.Add( pay_together_value );

                                    // Adds the amounts and voucher numbers of the other rows with
                                    // the same key, joined by "/". Example: 100 + 250 gives
                                    // "350.00" and text "A1/A2". Only rows that are selected and
                                    // validated are added.
                                    foreach (DataRow _row2 in _dtCreditorLines_.Rows)
                                    {
                                        if (_row2["pay_together"].ToString() == pay_together_value && IsSelectedAndOk(_row2))
                                        {
                                            // Rows that share the key but have another id are
                                            // added. The row being written is left out because its
                                            // own amount is already in belobToPay.
                                            if (idx.ToString() != _row2["id"].ToString())
                                            {
                                                decimal b2p = 0;
                                                decimal.TryParse(_row2["PayBelobVAL"].ToString(), out b2p);
                                                belobToPay += b2p;
                                                if (payText == "")
                                                    payText = _row2["KreBilagsNr"].ToString();
                                                else
                                                    payText = payText + "/" + _row2["KreBilagsNr"].ToString(); 
                                            }
                                        }
                                    
                                    }
                                    // The merged sum replaces the single amount in the same
                                    // two-decimal dot format.
                                    belob = belobToPay.ToString("###0.00");
                                    belob = belob.Replace(",", ".");
                                }

                                System.Data.DataRow _newRow = _dtBEC.NewRow();

                                _newRow["PayType"] = "ERH356";
                                // Both the from-account and the to-account are cut to 14
                                // characters.
                                _newRow["FromKonto"] = (_payFromAccountFile.Length > 14 ? _payFromAccountFile.Substring(0, 14) : _payFromAccountFile);
                                // MyRef takes the shortened supplier name, and KortRef the
                                // shortened VortNr or company name.
                                _newRow["MyRef"] = kreditorRef;
                                _newRow["ToKonto"] = (payToAccount.Length > 14 ? payToAccount.Substring(0, 14) : payToAccount);
                                _newRow["ToCreditorName"] = supplierName;
                                // Frekvens and AntalGange are 00 and SlutDato is empty on every
                                // ERH35x record written here.
                                _newRow["Frekvens"] = "00";
                                _newRow["AntalGange"] = "00";
                                _newRow["SlutDato"] = "";
                                _newRow["Belob"] = belob;
                                // Date as DDMMYYYY. Example: 5 March 2016 becomes "05032016".
                                _newRow["BetalingsDato"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) +
                                                         (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) +
                                                           payDate.Year.ToString();
                                _newRow["KortRef"] = (myRef.Length > 20 ? myRef.Substring(0, 20) : myRef);
                                // The reserved, remark and Altafs columns are all written as empty
                                // strings.
                                _newRow["Resv12"] = "";
                                _newRow["Resv13"] = "";
                                _newRow["Resv14"] = "";
                                _newRow["Resv15"] = "";
                                _newRow["Resv16"] = "";
                                _newRow["Resv17"] = "";
                                _newRow["Resv18"] = "";
                                _newRow["Resv19"] = "";
                                // Kvittering is N on every domestic and giro record.
                                _newRow["Kvittering"] = "N";
                                _newRow["Resv21"] = "";
                                _newRow["Resv22"] = "";
                                _newRow["Resv23"] = "";
                                _newRow["Resv24"] = "";
                                _newRow["Resv25"] = "";
                                _newRow["Bemrk1"] = "";
                                _newRow["Bemrk2"] = "";
                                _newRow["Altafs28"] = "";
                                _newRow["Altafs29"] = "";
                                _newRow["Altafs30"] = "";
                                _newRow["Altafs31"] = "";
                                _newRow["Altafs32"] = "";
                                // Text1 is cut to 35 characters, so a long joined list of voucher
                                // numbers loses its tail. Text2 to Text6 stay empty.
                                _newRow["Text1"] = (payText.Length > 35 ? payText.Substring(0, 35) : payText);
                                _newRow["Text2"] = "";
                                _newRow["Text3"] = "";
                                _newRow["Text4"] = "";
                                _newRow["Text5"] = "";
                                _newRow["Text6"] = "";

                                _dtBEC.Rows.Add(_newRow);

                                break;
                           
                            case 2:                                                   // kreditor - intbank
                                // The IBAN comes only from the payment line and is cut to 35
                                // characters below.
                                payToIBAN = _row["BankIBAN"].ToString();

                                int idx_ = 0;
                                int.TryParse(_row["id"].ToString(), out idx_);

                                if (pay_together_value != "")
                                {
                                    // As for form 1, the key is recorded, and the other chosen
                                    // rows with it are summed into this one record.
                                    pay_together.Add(pay_together_value);

                                    foreach (DataRow _row2 in _dtCreditorLines_.Rows)
                                    {
                                        if (_row2["pay_together"].ToString() == pay_together_value && IsSelectedAndOk(_row2))
                                        {
                                            if (idx_.ToString() != _row2["id"].ToString())
                                            {
                                                decimal b2p = 0;
                                                decimal.TryParse(_row2["PayBelobVAL"].ToString(), out b2p);
                                                belobToPay += b2p;
                                                if (payText == "")
                                                    payText = _row2["KreBilagsNr"].ToString();
                                                else
                                                    payText = payText + "/" + _row2["KreBilagsNr"].ToString();
                                            }
                                        }

                                    }
                                    // The merged sum replaces the single amount.
                                    belob = belobToPay.ToString("###0.00");
                                    belob = belob.Replace(",", ".");
                                }

                                System.Data.DataRow _newRow_ = _dtInt.NewRow();

                                _newRow_["PayType"] = "ERH400";
                                _newRow_["FromKonto"] = (_payFromAccountFile.Length > 14 ? _payFromAccountFile.Substring(0, 14) : _payFromAccountFile);
                                _newRow_["MyRef"] = kreditorRef;
                                _newRow_["IBAN"] = (payToIBAN.Length > 35 ? payToIBAN.Substring(0, 35) : payToIBAN);
                                _newRow_["ToCreditorName"] = supplierName;
                                _newRow_["AfsAdr1"] = supplierAdr1;
                                _newRow_["AfsAdr2"] = supplierAdr2;
                                _newRow_["AfsAdr3"] = supplierAdr3;

                                bool thisIsOK = false;
                                // An amount in the standard currency goes in Belob; any other
                                // currency, including an empty Valuta, goes in BelobVal with Belob
                                // left empty.
                                if (valuta == GlobalVar.ActiveStdValuta)
                                {
                                    _newRow_["Belob"] = belob;
                                    thisIsOK = true;
                                }
                                else
                                {
                                    _newRow_["Belob"] = "";
                                    thisIsOK = false;
                                }

                                _newRow_["BetalingsDato"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) +
                                                             (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) +
                                                               payDate.Year.ToString();
                                _newRow_["SWIFT"] = swift;
                                _newRow_["ClearingsKode"] = clearingkode;
                                // Valuta is written as it stands, so an empty currency stays empty
                                // in the record.
                                _newRow_["Valuta"] = valuta;
                                
                                if (thisIsOK)
                                {
                                    _newRow_["BelobVal"] = "";
                                }
                                else if (!thisIsOK)
                                {
                                    _newRow_["BelobVal"] = belob;
                                }

                                _newRow_["Resv15"] = "";
                                // Bank name and address are sent only when there is no IBAN; with
                                // an IBAN those fields are empty.
                                if (payToIBAN == "")
                                {
                                    _newRow_["KreditorBankNavn"] = bankNavn;
                                    _newRow_["KreditorBankAdr1"] = bankAdr1;
                                    _newRow_["KreditorBankAdr2"] = bankAdr2;
                                    _newRow_["KreditorBankAdr3"] = clearingkode;
                                }
                                else if (payToIBAN != "")
                                {
                                    _newRow_["KreditorBankNavn"] = "";
                                    _newRow_["KreditorBankAdr1"] = "";
                                    _newRow_["KreditorBankAdr2"] = "";
                                    _newRow_["KreditorBankAdr3"] = "";
                                }
                                // OverfoerselsType 02, OmkostningsKode S and AdviserModtager N are
                                // the same on every ERH400 record.
                                _newRow_["OverfoerselsType"] = "02";
                                _newRow_["LeveringsKode"] = "";
                                _newRow_["OmkostningsKode"] = "S";
                                _newRow_["AdviserModtager"] = "N"; //J/N
                                _newRow_["ModtagerFax"] = "";
                                _newRow_["Resv25"] = "";
                                // The chained assignment sets both remark columns to empty.
                                _newRow_["Bemrk1"] = _newRow_["Bemrk2"] = "";
                                _newRow_["Resv28"] = "";
                                _newRow_["Resv29"] = "";
                                _newRow_["Resv30"] = "";
                                _newRow_["Resv31"] = "";
                                _newRow_["Resv32"] = "";
                                _newRow_["Text1"] = (payText.Length > 35 ? payText.Substring(0, 35) : payText); //texter skal være med i filen!
                                _newRow_["Text2"] = "";
                                _newRow_["Text3"] = "";
                                _newRow_["Text4"] = "";

                                _dtInt.Rows.Add(_newRow_);
                                break;
                            case 3:                                                 // kreditor - girokort
                                // A value that does not parse becomes 0, because TryParse
                                // overwrites the -1, so such rows are sent as GI66.
                                bankOCRArtId = -1;
                                int.TryParse(_row["BankOcrArtId"].ToString(), out bankOCRArtId);

                                // The card type picks the record type: 0 gives ERH352, 1 gives
                                // ERH351 and 3 gives ERH358.
                                switch (bankOCRArtId)
                                {
                                    case 0:       //0=Girokode med OCR (GI66)
                                        // The "GIRO"/"FI" prefix counts toward the 14-character
                                        // limit on ToKonto, so longer creditor numbers are cut
                                        // off.
                                        payToAccount = "GIRO" + _row["BankCreditorNoOCR"].ToString(); // Giro med 8 cifre i ref.
                                        // Giro records fill only the fields up to Kvittering.
                                        // Text, remark and the other columns keep the default that
                                        // NewRow gives them.
                                        System.Data.DataRow _newRow0 = _dtBEC.NewRow();

                                        _newRow0["PayType"] = "ERH352";
                                        _newRow0["FromKonto"] = (_payFromAccountFile.Length > 14 ? _payFromAccountFile.Substring(0, 14) : _payFromAccountFile);
                                        _newRow0["MyRef"] = kreditorRef;
                                        _newRow0["ToKonto"] = (payToAccount.Length > 14 ? payToAccount.Substring(0, 14) : payToAccount);
                                        _newRow0["ToCreditorName"] = supplierName;
                                        _newRow0["Frekvens"] = "00";
                                        _newRow0["AntalGange"] = "00";
                                        _newRow0["SlutDato"] = "";
                                        _newRow0["Belob"] = belob;
                                        _newRow0["BetalingsDato"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) +
                                                                 (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) +
                                                                   payDate.Year.ToString();
                                        // Here KortRef is FIK_ID cut to 20 characters, in place of
                                        // VortNr.
                                        _newRow0["KortRef"] = (_row["FIK_ID"].ToString().Length > 20 ? _row["FIK_ID"].ToString().Substring(0, 20) : _row["FIK_ID"].ToString());
                                        _newRow0["Resv12"] = "";
                                        _newRow0["Resv13"] = "";
                                        _newRow0["Resv14"] = "";
                                        _newRow0["Resv15"] = "";
                                        _newRow0["Resv16"] = "";
                                        _newRow0["Resv17"] = "";
                                        _newRow0["Resv18"] = "";
                                        _newRow0["Resv19"] = "";
                                        _newRow0["Kvittering"] = "N";

                                        _dtBEC.Rows.Add(_newRow0);
                                        break;
                                    case 1:         //1=Indbetalingskort på Kontonr.(71) upto 15 digits
                                        // The FI prefix leaves room for 12 characters of the
                                        // creditor number within the 14-character ToKonto.
                                        payToAccount = "FI" + _row["BankCreditorNoOCR"].ToString();  // Konto nr. med 15 cifre i ref.

                                        System.Data.DataRow _newRow1 = _dtBEC.NewRow();

                                        _newRow1["PayType"] = "ERH351";
                                        _newRow1["FromKonto"] = (_payFromAccountFile.Length > 14 ? _payFromAccountFile.Substring(0, 14) : _payFromAccountFile);
                                        _newRow1["MyRef"] = kreditorRef;
                                        _newRow1["ToKonto"] = (payToAccount.Length > 14 ? payToAccount.Substring(0, 14) : payToAccount);
                                        _newRow1["ToCreditorName"] = supplierName;
                                        _newRow1["Frekvens"] = "00";
                                        _newRow1["AntalGange"] = "00";
                                        _newRow1["SlutDato"] = "";
                                        _newRow1["Belob"] = belob;
                                        _newRow1["BetalingsDato"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) +
                                                                 (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) +
                                                                   payDate.Year.ToString();
                                        // The reference is "71" followed by up to 15 characters of
                                        // FIK_ID.
                                        _newRow1["KortRef"] = (_row["FIK_ID"].ToString().Length > 15 ? "71" + _row["FIK_ID"].ToString().Substring(0, 15) : "71" + _row["FIK_ID"].ToString());
                                        _newRow1["Resv12"] = "";
                                        _newRow1["Resv13"] = "";
                                        _newRow1["Resv14"] = "";
                                        _newRow1["Resv15"] = "";
                                        _newRow1["Resv16"] = "";
                                        _newRow1["Resv17"] = "";
                                        _newRow1["Resv18"] = "";
                                        _newRow1["Resv19"] = "";
                                        _newRow1["Kvittering"] = "N";

                                        _dtBEC.Rows.Add(_newRow1);
                                        break;
                                    // Type 2 writes no record, so such lines are posted in the
                                    // journal but left out of the bank file.
                                    case 2:         //2=Indbetalingskort på md.samenkontonr.(73) upto 18 digits
                                        break;
                                    case 3:         // Konto nr. med max 16 cifre i ref. - 3 = findes ikke i beta
                                        // The same FI prefix and 14-character cut apply as for
                                        // type 1.
                                        payToAccount = "FI" + _row["BankCreditorNoOCR"].ToString();

                                        System.Data.DataRow _newRow3 = _dtBEC.NewRow();

                                        _newRow3["PayType"] = "ERH358";
                                        _newRow3["FromKonto"] = (_payFromAccountFile.Length > 14 ? _payFromAccountFile.Substring(0, 14) : _payFromAccountFile);
                                        _newRow3["MyRef"] = kreditorRef;
                                        _newRow3["ToKonto"] = (payToAccount.Length > 14 ? payToAccount.Substring(0, 14) : payToAccount);
                                        _newRow3["ToCreditorName"] = supplierName;
                                        _newRow3["Frekvens"] = "00";
                                        _newRow3["AntalGange"] = "00";
                                        _newRow3["SlutDato"] = "";
                                        _newRow3["Belob"] = belob;
                                        _newRow3["BetalingsDato"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) +
                                                                 (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) +
                                                                   payDate.Year.ToString();
                                        // The reference is "75" followed by up to 16 characters of
                                        // FIK_ID.
                                        _newRow3["KortRef"] = (_row["FIK_ID"].ToString().Length > 16 ? "75" + _row["FIK_ID"].ToString().Substring(0, 16) : "75" + _row["FIK_ID"].ToString());
                                        _newRow3["Resv12"] = "";
                                        _newRow3["Resv13"] = "";
                                        _newRow3["Resv14"] = "";
                                        _newRow3["Resv15"] = "";
                                        _newRow3["Resv16"] = "";
                                        _newRow3["Resv17"] = "";
                                        _newRow3["Resv18"] = "";
                                        _newRow3["Resv19"] = "";
                                        _newRow3["Kvittering"] = "N";

                                        _dtBEC.Rows.Add(_newRow3);
                                        break;
                                    // Any card type outside 0 to 3 writes no record.
                                    default:
                                        break;

                                }
                            break;
                        }
                    }
                }
                // AcceptChanges is called on _dtBEC only, so _dtInt is passed on with its rows
                // still in the Added state.
                _dtBEC.AcceptChanges();
                // This listing must be taken before CreateBankFile runs so that the merge below
                // picks only the new files. A missing or invalid tbOutPutDir makes GetFiles throw,
                // and the catch returns false.
                prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
                _ret = true;
            }

            catch
            {
                // Any exception while building rows abandons both files; nothing is written.
                _ret = false;
            }

            // Files are written only when every row was built without an exception.
            if (_ret) // der er skrevvet poster og wrtitten to _dBEC
            {
                // CreateBankFile is called for _dtBEC even when it has no rows, and its result
                // alone decides whether the run goes on.
                _ret = false;
                //write file to directory

                    if (CreateBankFile(_dtBEC))
                    {
                        _ret = true;
                    }

                    // The international file is written only when the domestic write succeeded and
                    // there is at least one ERH400 row.
                    if (_ret && _dtInt.Rows.Count > 0)// der er skrevvet poster og wrtitten to Int
                    {
                        _ret = false;

                        if (CreateBankFile(_dtInt))
                        {
                            _ret = true;
                        }
                    }

                    if (_ret)
                    {
                        // _ret is reset so that only a finished merge, or finding no new file,
                        // makes it true.
                        _ret = false;


                        string[] _fileArray;
                        // k numbers the output files of the day, starting at 1.
                        int k = 1;

                        // Only the *.tmp files written above are merged, not any left there by an
                        // earlier run. The folder text is joined directly, so it must end with
                        // a path separator.
                        _fileArray = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray(); // Get the Files and add file Full path to array

                        // At least one new .tmp file is needed before a .dat file is made.
                        if (_fileArray.Length > 0)
                        {
                            // The file name uses the short date, which is culture-formatted and
                            // may contain "/"; k is raised until the name is not taken.
                            _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + k.ToString() + ".dat";

                            if (System.IO.File.Exists(_fileName))
                            {
                                // The loop stops at the first free number, so an earlier file of
                                // the day is never overwritten.
                                while (System.IO.File.Exists(_fileName))
                                {
                                    k++;
                                    _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + k.ToString() + ".dat";
                                }
                            }

                            // The destination is the class field _fileName, so the chosen name
                            // stays readable after this method returns.
                            if (merge_files(_fileName, _fileArray)) //_fileName = merge destination
                            {
                                // The .tmp files are removed only after a successful merge; if the
                                // merge fails they stay behind for the next run.
                                if (delete_files(_fileArray))
                                {
                                    // True only when both the merge and the removal of the .tmp
                                    // files report success.
                                    _ret = true;
                                }
                            }
                        }
                        else
                        {
                            // When CreateBankFile reported success but left no new .tmp file, the
                            // run still counts as done and no .dat file is made.
                            _ret = true; // no problem if no erh375 was written!
                        }
                    }
                
            }


            // False means that building the rows, a file write, the merge or the removal failed,
            // and none of these paths shows a message here.
            return _ret;
        }
        #endregion BankFiles
        /////////////////////////////////////////////////////

    }
}
