/*
 * Turns the creditor rows chosen for payment into a new journal (a LandaroKasseKladde header) with
 * one payout line per row. For each line it also records a settlement row that links the line to
 * the paid post and says whether that post closes. CreateKasseKladde and CreateKasseKladdeNordea
 * follow the same path: build the header, start transaction tracking, create the header, then for
 * each chosen row draw a voucher number, write the line and insert the settlement row, and finally
 * commit or roll back as one unit. Both methods read and write form state: the BilagsNummerSerie
 * series name, _kladdeName, the cbFinansKonto text, _UdligningsType and the shared
 * _dtUdligninger_2Kladde table, which gains one row per line. CreateBankAcount is a separate
 * helper that joins a registration number and an account number into one zero-padded string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using System.Xml.Serialization;
using LicensLib;
using ToolLib;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Functions;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Drawing.Imaging;
using Landaro.EDI;
using Landaro.ThirdParty;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.Layout;
using Infragistics.Shared;
using System.Data.Common;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Documents.Excel;

namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only after the tracked work is committed, which happens when ret stays true
        /// through the voucher number, line and header calls. Any false result or exception rolls
        /// back, shows the same failure message and returns false. A row of _dtCreditorLines is
        /// used only when both MakeThisCreditorLine and MakeCreditorLineIsOk parse as true. A wait
        /// form stays open for the whole run.
        /// </summary>
        private bool CreateKasseKladde(DataTable _dtCreditorLines)
        {
            bool retBool = false;
            try
            {
                // The wait form is created before any other work so that the outer catch and the
                // finally block can close it. Its text gains dots as the work advances.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Kassekladde.");
                DateTime kladdeDato = DateTime.Today;
                // ret carries success from step to step. Once it is false it stays false, no
                // further lines are written, and the tracked work is rolled back at the end.
                bool ret = true;
                int aktuelBilagNr = 0;

                // The name uses today's date in the current culture's short date format.
                _kladdeName = "Kreditor betalinger " + DateTime.Today.ToShortDateString();

                LandaroKasseKladde tmpLandaroKladdeHD = new LandaroKasseKladde();
                // An empty series name falls back to Bilagsnr. The field keeps that value
                // afterwards, so the voucher draws below and later calls on this form use it too.
                if (BilagsNummerSerie == "")
                {
                    BilagsNummerSerie = "Bilagsnr";
                }

                tmpLandaroKladdeHD.InUse = false;
                tmpLandaroKladdeHD.Keep = false;
                tmpLandaroKladdeHD.Kladddenavn = _kladdeName;
                tmpLandaroKladdeHD.LastBookedDate = DateTime.Today;
                // The header carries no counter account or type; each line below sets its own
                // Mkonto and MType.
                tmpLandaroKladdeHD.MKonto = null;
                tmpLandaroKladdeHD.MType = null;
                tmpLandaroKladdeHD.NummerSerieName = BilagsNummerSerie;
                tmpLandaroKladdeHD.Standing = false;
                tmpLandaroKladdeHD.UdligningerPopup = false;
                tmpLandaroKladdeHD.Username = "";
                tmpLandaroKladdeHD.Auto_F5 = true;
                tmpLandaroKladdeHD.external_annex_col = false;
                tmpLandaroKladdeHD.unique_guid_tmp = "";
                tmpLandaroKladdeHD.Auto_F5_MKonto = true;

                _runWaitForm.SetLoaderText("Kassekladde..");

                if (ret)
                {
                    BookingFuncs newBFuncs = new BookingFuncs();
                    LandaroKasseKladdePost tmpLandaroKladdePostHD = new LandaroKasseKladdePost();
                    //kasseKladdeLinje
                    try
                    {
                        // Tracking starts before the header is created. Every branch below ends it
                        // with either the commit or a rollback, including the catch.
                        DBTransactionTracking.StartTracking();

                        int KladdeId = 0;
                        _runWaitForm.SetLoaderText("Kassekladde...");
                        // On success the new header id comes back through KladdeId. A false result
                        // goes to the else branch, which rolls back and shows the failure message.
                        if (newBFuncs.CreateKasseKladde(tmpLandaroKladdeHD, true, out KladdeId))
                        {
                            // If the header call succeeds but gives no positive id, no lines are
                            // written. Because ret is still true, the empty header is committed
                            // and the method returns true.
                            if (KladdeId > 0)
                            {
                                // i counts the rows that reach CreateKasseKladdeLinje. It becomes
                                // each line's line_no and drives the progress text.
                                int i = 0;
                                string _title = "Kassekladde linjer.";

                                foreach (DataRow inRow in _dtCreditorLines.Rows)
                                {
                                    // The title restarts when i is 0 or a multiple of 10 and
                                    // otherwise gains a dot. This check runs for every row, chosen
                                    // or not, while i grows only for written lines, so skipped
                                    // rows also add dots.
                                    if (i == 0 || i % 10 == 0)
                                    {
                                        _title = "Kassekladde linjer.";
                                    }
                                    else
                                    {
                                        _title = _title + ".";
                                    }
                                    _runWaitForm.SetLoaderText(_title);
                                    bool _MakeCreditorLine = false;
                                    // Flags are read as text and parsed. Text other than true or
                                    // false, including the empty string that DBNull gives, leaves
                                    // the flag false and skips the row.
                                    bool.TryParse(inRow["MakeThisCreditorLine"].ToString(), out _MakeCreditorLine);
                                    bool _MakeCreditorIsOk = false;
                                    bool.TryParse(inRow["MakeCreditorLineIsOk"].ToString(), out _MakeCreditorIsOk);

                                    if (_MakeCreditorLine & _MakeCreditorIsOk)
                                    {
                                        // Each chosen row reads the current number of the Finans
                                        // series and then stores that number plus one as the
                                        // series value. If the number is 0 or less, or ret is
                                        // already false, ret becomes false.
                                        aktuelBilagNr = DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");
                                        if (ret && aktuelBilagNr > 0)
                                        {
                                            ret = newBFuncs.SetNummerSerieBilag(BilagsNummerSerie, aktuelBilagNr + 1, "Finans", false);
                                        }
                                        else
                                        {
                                            ret = false;
                                        }

                                        int tax_code = 0;
                                        if (inRow["tax_code"] != System.DBNull.Value)
                                        {
                                            int.TryParse(inRow["tax_code"].ToString(), out tax_code);
                                        }
                                        decimal _payBelobVal = 0.0M;
                                        // Amounts are parsed as text under the current culture. An
                                        // empty or unparsable cell leaves 0.
                                        decimal.TryParse(inRow["PayBelobVAL"].ToString(), out _payBelobVal);
                                        decimal _payBelobRV = 0.0M;
                                        decimal.TryParse(inRow["PayBelobRV"].ToString(), out _payBelobRV);
                                        decimal _belobRV = 0.0M;
                                        decimal.TryParse(inRow["BelobRV"].ToString(), out _belobRV);
                                        decimal _belobVAL = 0.0M;
                                        decimal.TryParse(inRow["BelobVAL"].ToString(), out _belobVAL);
                                        // BelobVAL and UdlignetAmountVAL are negated before the
                                        // remaining amount is worked out, e.g. BelobVAL -1500
                                        // becomes 1500.
                                        _belobVAL = _belobVAL * Decimal.MinusOne;
                                        decimal _udlignAmountVal = 0.0M;
                                        decimal.TryParse(inRow["UdlignetAmountVAL"].ToString(), out _udlignAmountVal);
                                        _udlignAmountVal = _udlignAmountVal * Decimal.MinusOne;
                                        // The creditor account number goes on the line as DKontoNr
                                        // and on the settlement row as KontoNr.
                                        string _kontoNr = inRow["KontoNr"].ToString();
                                        DateTime _date = DateTime.Today;
                                        // If PayDate cannot be parsed, today is used.
                                        if (!DateTime.TryParse(inRow["PayDate"].ToString(), out _date))
                                        {
                                            _date = DateTime.Today;
                                        }
                                        // KreBilagsNr is kept as the external voucher number and
                                        // also forms the line text, e.g. Betaling 123.
                                        string _bilagsNr = inRow["KreBilagsNr"].ToString();
                                        string _tekst = "Betaling " + _bilagsNr;
                                        // An empty currency cell falls back to
                                        // GlobalVar.ActiveStdValuta.
                                        string _valuta = inRow["Valuta"].ToString() != "" ? inRow["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                        decimal _kurs = 0.0M;
                                        decimal.TryParse(inRow["Kurs"].ToString(), out _kurs);
                                        // Line building is skipped once ret is false, so a failed
                                        // number draw stops every further line and its settlement
                                        // row.
                                        if (ret)
                                        {
                                            tmpLandaroKladdePostHD = new LandaroKasseKladdePost();
                                            tmpLandaroKladdePostHD.Company = GlobalVar.ActiveId;
                                            tmpLandaroKladdePostHD.KladdeId = KladdeId;
                                            tmpLandaroKladdePostHD.Dato = _date;
                                            tmpLandaroKladdePostHD.BilagsNr = aktuelBilagNr;
                                            tmpLandaroKladdePostHD.DType = "Kreditor";
                                            tmpLandaroKladdePostHD.DKontoNr = _kontoNr;
                                            tmpLandaroKladdePostHD.Tekst = _tekst;
                                            tmpLandaroKladdePostHD.MomsKode = "";
                                            // Belob and Netto both take the VAL payment amount.
                                            // The line carries no VAT: Moms is 0, MomsKode is
                                            // empty and the tax code is the default no-VAT code
                                            // from the finance settings.
                                            tmpLandaroKladdePostHD.Belob = _payBelobVal;
                                            tmpLandaroKladdePostHD.MType = "Finans";
                                            // The counter account is whatever text cbFinansKonto
                                            // shows when this runs.
                                            tmpLandaroKladdePostHD.Mkonto = this.cbFinansKonto.Text;
                                            tmpLandaroKladdePostHD.Dim = "";
                                            tmpLandaroKladdePostHD.Valuta = _valuta;
                                            // A rate of 0, whether stored as 0 or left at 0 by a
                                            // failed parse, is replaced by 100.
                                            tmpLandaroKladdePostHD.Kurs = _kurs == 0.0M ? 100.0M : _kurs;
                                            tmpLandaroKladdePostHD.Moms = 0;
                                            tmpLandaroKladdePostHD.Netto = _payBelobVal;
                                            tmpLandaroKladdePostHD.Eksternt_BilagsNr = _bilagsNr;
                                            tmpLandaroKladdePostHD.line_no = i;
                                            tmpLandaroKladdePostHD.post_type = "payout"; // payout for payment - debtor_transfer - creditor_transfer - cross_diff
                                            tmpLandaroKladdePostHD.due_date = _date;
                                            // belobRV and nettoRV both take the RV payment amount.
                                            tmpLandaroKladdePostHD.belobRV = _payBelobRV;
                                            tmpLandaroKladdePostHD.nettoRV = _payBelobRV;
                                            tmpLandaroKladdePostHD.tax_code = Landaro.Parameters.finance_settings.default_no_vat;
                                            // Each line gets a fresh GUID in unique_guid_line.
                                            Guid newGuid = System.Guid.NewGuid();
                                            tmpLandaroKladdePostHD.unique_guid_line = newGuid.ToString();

                                            //make the kasseKladde_line
                                            ret = newBFuncs.CreateKasseKladdeLinje(tmpLandaroKladdePostHD, true);
                                            int _kasseFk = 0;
                                            // The line id is taken from the identity that
                                            // GetIdentityFromTable returns for KasseKladde. It is
                                            // read right after the line call, before the
                                            // settlement insert, and a non-numeric result leaves
                                            // 0.
                                            int.TryParse(new DB_ToolBox().GetIdentityFromTable("KasseKladde"), out _kasseFk);

                                            decimal _sum = 0.0M;
                                            // _sum is the amount minus the already settled amount,
                                            // and _sum2 is what is left after this payment.
                                            // Example: BelobVAL -1500 and UdlignetAmountVAL -500
                                            // give 1500 - 500 = 1000. A payment of 600 leaves
                                            // _sum2 at 400, so ClosePost is false; a payment of
                                            // 1000 or more sets it true.
                                            decimal.TryParse((_belobVAL - _udlignAmountVal).ToString(), out _sum);
                                            decimal _sum2 = 0.0M;
                                            decimal.TryParse((_sum - _payBelobVal).ToString(), out _sum2);

                                            // The settlement row ties the new line, through
                                            // KladdeId and _kasseFk, to the paid post, through
                                            // PostRefId, which is the source row's id. A payment
                                            // of 600 is stored as -600.
                                            DataRow newRowTG = _dtUdligninger_2Kladde.NewRow();
                                            newRowTG["Company"] = GlobalVar.ActiveId;
                                            newRowTG["KasseKladdeId"] = KladdeId;
                                            newRowTG["KasseKladdeLineId"] = _kasseFk;
                                            newRowTG["PostRefId"] = inRow["id"];
                                            // PostType stores the form's current _UdligningsType
                                            // as its int value.
                                            newRowTG["PostType"] = (int)_UdligningsType;
                                            newRowTG["KontoNr"] = _kontoNr;
                                            newRowTG["BelobRV"] = _payBelobRV * Decimal.MinusOne;
                                            newRowTG["BelobVAL"] = _payBelobVal * Decimal.MinusOne;
                                            // ClosePost is true when nothing, or less than
                                            // nothing, is left after this payment.
                                            newRowTG["ClosePost"] = _sum2 <= 0.0M;

                                            _dtUdligninger_2Kladde.Rows.Add(newRowTG);
                                            // AcceptChanges marks the added row as unchanged. The
                                            // insert is then driven by the index Rows.Count - 1,
                                            // the row just added, and runs on the tracking
                                            // connection and transaction, so it is committed or
                                            // rolled back with the rest.
                                            _dtUdligninger_2Kladde.AcceptChanges();
                                            DbFunctionsAll.DoInsertTA(_dtUdligninger_2Kladde, (_dtUdligninger_2Kladde.Rows.Count - 1), 0, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                            i++;
                                        }
                                    }
                                }
                            }

                            // ret decides the outcome of the whole run: either commit and return
                            // true, or roll back, return false and show the message.
                            _runWaitForm.SetLoaderText("Kassekladde....");
                            if (ret)
                            {
                                DBTransactionTracking.CommitTransAction();
                                retBool = true;
                            }
                            else
                            {
                                DBTransactionTracking.RollBackTracking();
                                retBool = false;
                                LandaroMessageBox.Show("Betalingskladde fejlede!");
                            }

                            _runWaitForm.SetLoaderText("Kassekladde.....");


                        }
                        else
                        {
                            // The header call failed, so the tracked work is rolled back and false
                            // is returned.
                            DBTransactionTracking.RollBackTracking();
                            retBool = false;
                            LandaroMessageBox.Show("Betalingskladde fejlede!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception inside the tracked block, such as one from a line call or
                        // an insert, rolls back and returns false. The exception is not rethrown.
                        DBTransactionTracking.RollBackTracking();
                        retBool = false;
                        LandaroMessageBox.Show("Betalingskladde fejlede!");
                    }

                }

            }
            catch
            {
                // This outer catch covers exceptions thrown outside the tracked block, such as
                // while the header object is built. The finally block still runs after it.
                _runWaitForm.SetLoaderText("Kassekladde fejl");
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }
            finally
            {
                // The finally block closes and disposes the wait form on both success and failure
                // paths before the result is returned.
                _runWaitForm.SetLoaderText("Kassekladde");
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }
            // retBool is false on every failure path and true only after CommitTransAction.
            return retBool;
        }
        /// <summary>
        /// Follows the same steps as CreateKasseKladde but shows no wait form and sets neither
        /// line_no nor a per-line GUID. A row is used when MakeThisCreditorLine alone parses as
        /// true. It returns true only after a commit; every failure path rolls back, shows the
        /// message and returns false.
        /// </summary>
        private bool CreateKasseKladdeNordea(DataTable _dtCreditorLines)
        {
            bool retBool = false;
            DateTime kladdeDato = DateTime.Today;
            bool ret = true;
            int aktuelBilagNr = 0;
            _kladdeName = "Kreditor betalinger " + DateTime.Today.ToShortDateString();

            /////////////////////Make kassekladde head
            LandaroKasseKladde tmpLandaroKladdeHD = new LandaroKasseKladde();
            // This is the same fallback as in CreateKasseKladde, and the field keeps the value
            // afterwards.
            if (BilagsNummerSerie == "")
            {
                BilagsNummerSerie = "Bilagsnr";
            }
            tmpLandaroKladdeHD.InUse = false;
            tmpLandaroKladdeHD.Keep = false;
            tmpLandaroKladdeHD.Kladddenavn = _kladdeName;
            tmpLandaroKladdeHD.LastBookedDate = DateTime.Today;
            tmpLandaroKladdeHD.MKonto = null;
            tmpLandaroKladdeHD.MType = null;
            tmpLandaroKladdeHD.NummerSerieName = BilagsNummerSerie;
            tmpLandaroKladdeHD.Standing = false;
            tmpLandaroKladdeHD.UdligningerPopup = false;
            tmpLandaroKladdeHD.Username = "";
            tmpLandaroKladdeHD.Auto_F5 = true;
            tmpLandaroKladdeHD.external_annex_col = false;
            tmpLandaroKladdeHD.Auto_F5_MKonto = true;

            if (ret)
            {
                BookingFuncs newBFuncs = new BookingFuncs();
                LandaroKasseKladdePost tmpLandaroKladdePostHD = new LandaroKasseKladdePost();
                //kasseKladdeLinje
                try
                {
                    // Tracking starts before the header is created. The commit or a rollback ends
                    // it on every branch below, including the catch.
                    DBTransactionTracking.StartTracking();

                    int KladdeId = 0;
                    if (newBFuncs.CreateKasseKladde(tmpLandaroKladdeHD, true, out KladdeId))
                    {
                        // With no positive id, no rows are processed. Because ret is still true,
                        // the empty header is committed.
                        if (KladdeId > 0)
                        {
                            foreach (DataRow inRow in _dtCreditorLines.Rows)
                            {
                                bool _MakeCreditorLine = false;
                                bool.TryParse(inRow["MakeThisCreditorLine"].ToString(), out _MakeCreditorLine);
                                // MakeCreditorLineIsOk is not read here, so any row flagged for
                                // payment is used.
                                if (_MakeCreditorLine)
                                {
                                    // This is the same voucher draw as above: read the current
                                    // Finans number, then store that number plus one. A number of
                                    // 0 or less, or an earlier failure, sets ret false.
                                    aktuelBilagNr = DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");
                                    if (ret && aktuelBilagNr > 0)
                                    {
                                        ret = newBFuncs.SetNummerSerieBilag(BilagsNummerSerie, aktuelBilagNr + 1, "Finans", false);
                                    }
                                    else
                                    {
                                        ret = false;
                                    }
                                    decimal _payBelobVal = 0.0M;
                                    decimal.TryParse(inRow["PayBelobVAL"].ToString(), out _payBelobVal);
                                    decimal _payBelobRV = 0.0M;
                                    decimal.TryParse(inRow["PayBelobRV"].ToString(), out _payBelobRV);
                                    // The VAL amount is parsed as a double and negated. It is
                                    // mixed with the decimal amounts only when _sum is computed.
                                    double _belobRV = 0.0;
                                    double.TryParse(inRow["BelobVAL"].ToString(), out _belobRV);
                                    _belobRV = _belobRV * -1;
                                    double _nettoAmountVal = 0.0;
                                    // The settled amount is read from the VAL column and negated
                                    // like the VAL amount.
                                    double.TryParse(inRow["UdlignetAmountVAL"].ToString(), out _nettoAmountVal);
                                    _nettoAmountVal = _nettoAmountVal * -1;
                                    string _kontoNr = inRow["KontoNr"].ToString();
                                    DateTime _date = DateTime.Today;
                                    // An unparsable PayDate falls back to today, which then
                                    // becomes both Dato and due_date.
                                    if (!DateTime.TryParse(inRow["PayDate"].ToString(), out _date))
                                    {
                                        _date = DateTime.Today;
                                    }
                                    string _bilagsNr = inRow["KreBilagsNr"].ToString();
                                    string _tekst = "Betaling " + _bilagsNr;
                                    // An empty currency cell falls back to the standard currency.
                                    string _valuta = inRow["Valuta"].ToString() != "" ? inRow["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                    decimal _kurs = 0.0M;
                                    decimal.TryParse(inRow["Kurs"].ToString(), out _kurs);
                                    if (ret)
                                    {
                                        tmpLandaroKladdePostHD = new LandaroKasseKladdePost();
                                        tmpLandaroKladdePostHD.Belob = _payBelobVal;
                                        tmpLandaroKladdePostHD.BilagsNr = aktuelBilagNr;
                                        tmpLandaroKladdePostHD.Company = GlobalVar.ActiveId;
                                        tmpLandaroKladdePostHD.Dato = _date;
                                        tmpLandaroKladdePostHD.Dim = "";
                                        tmpLandaroKladdePostHD.DKontoNr = _kontoNr;
                                        tmpLandaroKladdePostHD.DType = "Kreditor";
                                        tmpLandaroKladdePostHD.Eksternt_BilagsNr = _bilagsNr;
                                        tmpLandaroKladdePostHD.KladdeId = KladdeId;
                                        // A rate of 0, including one left by a failed parse,
                                        // becomes 100.
                                        tmpLandaroKladdePostHD.Kurs = _kurs == 0.0M ? 100.0M : _kurs;
                                        // The counter account is the current cbFinansKonto text.
                                        tmpLandaroKladdePostHD.Mkonto = this.cbFinansKonto.Text;
                                        tmpLandaroKladdePostHD.Moms = 0;
                                        tmpLandaroKladdePostHD.MomsKode = "";
                                        tmpLandaroKladdePostHD.MType = "Finans";
                                        tmpLandaroKladdePostHD.Netto = _payBelobVal;
                                        tmpLandaroKladdePostHD.Tekst = _tekst;
                                        tmpLandaroKladdePostHD.Valuta = _valuta;
                                        tmpLandaroKladdePostHD.post_type = "payout";// payout for payment - debtor_transfer - creditor_transfer - cross_diff
                                        tmpLandaroKladdePostHD.tax_code = Landaro.Parameters.finance_settings.default_no_vat;
                                        tmpLandaroKladdePostHD.due_date = _date;
                                        // Both RV fields take the RV payment amount here.
                                        tmpLandaroKladdePostHD.belobRV = _payBelobRV;
                                        tmpLandaroKladdePostHD.nettoRV = _payBelobRV;
                                        //make the kasseKladde_line
                                        ret = newBFuncs.CreateKasseKladdeLinje(tmpLandaroKladdePostHD, true);
                                        int _kasseFk = 0;
                                        // The line id is read right after the line call and
                                        // parsed. A non-numeric result leaves 0.
                                        int.TryParse(new DB_ToolBox().GetIdentityFromTable("KasseKladde"), out _kasseFk);
                                        decimal _sum = 0.0M;
                                        // Worked example: BelobVAL -1000 becomes 1000, and
                                        // UdlignetAmountVAL -200 gives _sum 800. Paying 800 gives
                                        // _sum2 0, so ClosePost is true.
                                        decimal.TryParse((_belobRV - _nettoAmountVal).ToString(), out _sum);
                                        decimal _sum2 = 0.0M;
                                        // The double difference above reaches _sum as text parsed
                                        // under the current culture, so a failed parse leaves _sum
                                        // at 0. _sum2 then drives ClosePost, which is true at 0 or
                                        // less.
                                        decimal.TryParse((_sum - _payBelobVal).ToString(), out _sum2);

                                        DataRow newRowTG = _dtUdligninger_2Kladde.NewRow();
                                        newRowTG["Company"] = GlobalVar.ActiveId;
                                        newRowTG["KasseKladdeId"] = KladdeId;
                                        newRowTG["KasseKladdeLineId"] = _kasseFk;
                                        newRowTG["PostRefId"] = inRow["id"];
                                        // PostType stores the form's current _UdligningsType as
                                        // its int value.
                                        newRowTG["PostType"] = (int)_UdligningsType;
                                        newRowTG["KontoNr"] = _kontoNr;
                                        // Settlement amounts are the negated payment amounts.
                                        newRowTG["BelobRV"] = _payBelobRV * Decimal.MinusOne;
                                        newRowTG["BelobVAL"] = _payBelobVal * Decimal.MinusOne;
                                        newRowTG["ClosePost"] = _sum2 <= 0.0M;

                                        _dtUdligninger_2Kladde.Rows.Add(newRowTG);
                                        // The added row is marked unchanged, then inserted by its
                                        // index on the tracking connection and transaction.
                                        _dtUdligninger_2Kladde.AcceptChanges();
                                        DbFunctionsAll.DoInsertTA(_dtUdligninger_2Kladde, (_dtUdligninger_2Kladde.Rows.Count - 1), 0, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                }
                            }
                        }
                        // If CreateKasseKladde returns false, the else branch below rolls back.
                        if (ret)
                        {
                            // The commit is reached only when ret stayed true through every number
                            // draw and line call.
                            DBTransactionTracking.CommitTransAction();
                            retBool = true;
                        }
                        else
                        {
                            DBTransactionTracking.RollBackTracking();
                            retBool = false;
                            LandaroMessageBox.Show("Betalingskladde fejlede!");
                        }
                    }
                    else
                    {
                        // The header call returned false, so the tracked work is rolled back and
                        // false is returned.
                        DBTransactionTracking.RollBackTracking();
                        retBool = false;
                        LandaroMessageBox.Show("Betalingskladde fejlede!");
                    }
                }
                catch
                {
                    // Any exception is caught here: the tracked work is rolled back and false is
                    // returned without rethrowing.
                    DBTransactionTracking.RollBackTracking();
                    retBool = false;
                    LandaroMessageBox.Show("Betalingskladde fejlede!");
                }
            }

            return retBool;

        }
        /// <summary>
        /// Joins a registration number and an account number. If both together are longer than 14
        /// characters, only the account number is used, padded on the left with zeros to 14.
        /// Otherwise the registration number goes in front of the account number padded to 10, e.g.
        /// 1234 and 567890 give 12340000567890. A null argument throws on Length.
        /// </summary>
        private string CreateBankAcount(string _regNo, string _kontoNr)
        {
            string retStr = "";
            // Long case example: 1234 with 12345678901 is 15 characters, so the result is
            // 00012345678901 and the registration number is dropped.
            if ((_kontoNr.Length + _regNo.Length) > 14)
            {
                // PadLeft never shortens, so an account number longer than 14 characters is
                // returned unchanged.
                retStr = _kontoNr.PadLeft(14, '0');
            }
            else
            {
                // When the account number has at most 10 characters, the result length is the
                // registration number's length plus 10, e.g. 14 for a four-digit registration
                // number.
                retStr = _regNo + _kontoNr.PadLeft(10, '0');
            }
            return retStr;
        }

    }
}
