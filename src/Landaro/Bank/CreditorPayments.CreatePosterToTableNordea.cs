/*
 * Turns the selected creditor payment lines of a DataTable into rows of a Nordea payment table,
 * passes that table to CreateBankFile, and merges the .tmp files that appear in the output
 * directory into one numbered .dat file. The rows are built inside a try, so any exception there
 * becomes a false return. The steps after that run outside it. The list of existing .tmp files
 * must be taken before CreateBankFile runs, so that only files made by this run are merged and
 * deleted. The method reads the form's output directory and paying-account fields, and it writes
 * the chosen file name to the _fileName field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Bank {
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// The Nordea variant writes everything into one table. It handles domestic transfers and
        /// slips only: IBAN (Betalingsform 2) and other forms are skipped, and pay_together is
        /// ignored, so every selected line becomes its own payment.
        /// </summary>
        private  Boolean CreatePosterToTableNordea(System.Data.DataTable _dtCreditorLines)
        {
            // Ok is the running result. It is set to true only after the table is built, and each
            // later stage resets it to false before it tries its own step.
            Boolean Ok = false;
            // This is filled at the end of the try block. Code after the try reads it only when Ok
            // is true, and by then it is no longer null.
            string[] prevTmpFiles = null;

            // The table is created outside the try, so an exception thrown by CreateTableToNordea
            // is not caught here and passes to the caller.
            System.Data.DataTable dtPostsBets = CreateTableToNordea();

            try
            {
                // The paying account is built once from the form's registration and account number
                // fields, then cut to 14 characters on each row.
                string FromKonto = this.CreateBankAcount(this.tbPayFromRegno.Value.ToString(), this.tbPayFromKonto.Value.ToString());
            
                // Create list
                foreach (System.Data.DataRow dr in _dtCreditorLines.Rows)
                {
                    // bool.TryParse accepts only "True" or "False", in any case. An empty string,
                    // which is what DBNull gives, or any other text yields false, and the line is
                    // skipped.
                    bool MakeCreditorLine = false; bool.TryParse(dr["MakeThisCreditorLine"].ToString(), out MakeCreditorLine);
                    bool MakeCreditorLineIsOk = false; bool.TryParse(dr["MakeCreditorLineIsOk"].ToString(), out MakeCreditorLineIsOk);

                    // A Betalingsform that does not parse becomes 0, which falls to the outer
                    // default and writes no row.
                    int Betalingsform = 0; int.TryParse(dr["Betalingsform"].ToString(), out Betalingsform);

                    // A line is paid only when it is both selected and marked as valid.
                    if (MakeCreditorLine && MakeCreditorLineIsOk)
                    {
                        //RelationSæt bytter fra CreditorLines til CreditorLine
                        System.Data.DataRow dru = dr.GetParentRow("Rel_Kreditor_Poster");

                        // Without a parent creditor row, both the reference and the recipient name
                        // keep this placeholder text and are sent as they are.
                        string MyRef = "Fejl ikke fundet";
                        string ToCreditorName = "Fejl ikke fundet";

                        if (dru != null) {
                            string testNavn = dru["Navn"].ToString();
                            // The same name feeds two fields with different limits. A 40-character
                            // name becomes a 20-character MyRef and a 35-character Modtager1.
                            if (testNavn.Length > 20) {
                                MyRef = dru["Navn"].ToString().Substring(0, 20);
                            }
                            else {
                                MyRef = dru["Navn"].ToString();
                            }

                            if (testNavn.Length > 35) {
                                ToCreditorName = dru["Navn"].ToString().Substring(0, 35);
                            }
                            else {
                                ToCreditorName = dru["Navn"].ToString();
                            }
                        }

                        // The Today value is overwritten by the TryParse out parameter, whether or
                        // not parsing succeeds.
                        System.DateTime PayDate = System.DateTime.Today;
                        // As above, a PayDate that does not parse becomes DateTime.MinValue.
                        System.DateTime.TryParse(dr["PayDate"].ToString(), out PayDate);

                        decimal Belob = 0.00M;
                        // A missing or unparsable amount becomes 0 and is written as "0.00". Both
                        // the parse and the format use the current culture.
                        decimal.TryParse(dr["PayBelobVAL"].ToString(), out Belob);
                        // The format "###0.00" has no group separator and always gives two
                        // decimals. Under a culture that uses a comma, 1234.5 becomes "1234,50",
                        // and the next line turns that into "1234.50".
                        string Belob2 = Belob.ToString("###0.00");
                        Belob2 = Belob2.Replace(",", ".");
                        // This is reset for each line, so an account number never carries over
                        // from an earlier line.
                        string ToKonto = "";

                        switch (Betalingsform) {
                            #region Bankkonto
                            // Betalingsform 1 is a transfer to a Danish registration and account
                            // number. Pay type 45 marks it apart from the slip rows below, which
                            // use 46.
                            case 1:

                                // CreateBankAcount joins the creditor's registration and account
                                // numbers. The result is cut to 14 characters when the row is
                                // filled.
                                ToKonto = this.CreateBankAcount(dr["BankRegNr"].ToString(), dr["BankKontoNr"].ToString());

                                System.Data.DataRow nyDr = dtPostsBets.NewRow();

                                nyDr["RecordType"] = "0"; //0: Bestilling-1: Serie-2: Statusbeskedpost
                                nyDr["PayType"] = "45"; //Bestillingstype (=45)
                                nyDr["Modtager1"] = ToCreditorName;
                                // The unused recipient, message and alternative sender fields get
                                // empty strings rather than being left at the column default.
                                nyDr["Modtager2"] = "";
                                nyDr["Modtager3"] = "";
                                nyDr["Modtager4"] = "";
                                nyDr["ToKontoNr"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                nyDr["Meddelse1"] = "";
                                nyDr["Meddelse2"] = "";
                                nyDr["Meddelse3"] = "";
                                nyDr["Meddelse4"] = "";
                                nyDr["AlternativAfsender"] = "";
                                nyDr["AltAfsender1"] = "";
                                nyDr["AltAfsender2"] = "";
                                nyDr["AltAfsender3"] = "";
                                // Currency is always fixed to DKK here, whatever the line's Valuta
                                // is.
                                nyDr["Valuta"] = "DKK";
                                nyDr["Belob"] = Belob2;
                                // The date is written yyyyMMdd here, unlike the ddMMyyyy used by
                                // BEC.
                                nyDr["Overforselsdato"] = (PayDate.Year.ToString() + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()));
                                // The same 14-character limit that applies to the recipient
                                // account also applies to the paying account.
                                nyDr["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                nyDr["MyRef"] = MyRef;
                                nyDr["TekstKode"] = "";
                                nyDr["SamlerPostnr"] = "";
                                // The short message is the payment text cut to 20 characters, with
                                // no fallback to the voucher number.
                                nyDr["KortMeddelse"] = dr["PayText"].ToString().Length > 20 ? dr["PayText"].ToString().Substring(0, 20) : dr["PayText"].ToString();
                                // Every row in this method is written as a normal transfer, never
                                // an immediate one.
                                nyDr["StraksOverfor"] = "0"; //0 for normal, 1 for straks-overførsel
                                nyDr["ModtagerIdentifikation"] = "";
                                // Bank account rows do not set KontoArtKode or BetalingsRef. Those
                                // two fields are filled only for slip payments.
                                nyDr["RefPrimaertDoc"] = "";

                                dtPostsBets.Rows.Add(nyDr);

                                break;
                            #endregion
                            #region Betalingskort'
                            // Betalingsform 3 is a payment slip. The inner switch on the slip kind
                            // decides the account kind code, or whether the line is skipped.
                            case 3:
                                #region Betalingskort'

                                // The -1 starting value does not survive. If parsing fails,
                                // int.TryParse sets the value to 0, so a line with a missing or
                                // unreadable slip kind takes the kind 0 branch.
                                int BankOcrArtId = -1;
                                int.TryParse(dr["BankOcrArtId"].ToString(), out BankOcrArtId);
                                switch (BankOcrArtId)
                                {
                                    case 0: // GIROKORT
                                        // Unlike BEC, the slip creditor number is sent without a
                                        // prefix, and the slip kind is carried in KontoArtKode
                                        // instead.
                                        ToKonto = dr["BankCreditorNoOCR"].ToString();

                                        // Apart from the pay type, KontoArtKode and BetalingsRef,
                                        // this row is filled the same way as the bank account row
                                        // above.
                                        System.Data.DataRow nyDrPBC_O = dtPostsBets.NewRow();

                                        nyDrPBC_O["RecordType"] = "0"; //0: Bestilling-1: Serie-2: Statusbeskedpost
                                        nyDrPBC_O["PayType"] = "46"; //Bestillingstype
                                        nyDrPBC_O["Modtager1"] = ToCreditorName;
                                        nyDrPBC_O["Modtager2"] = "";
                                        nyDrPBC_O["Modtager3"] = "";
                                        nyDrPBC_O["Modtager4"] = "";
                                        nyDrPBC_O["ToKontoNr"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_O["Meddelse1"] = "";
                                        nyDrPBC_O["Meddelse2"] = "";
                                        nyDrPBC_O["Meddelse3"] = "";
                                        nyDrPBC_O["Meddelse4"] = "";
                                        nyDrPBC_O["AlternativAfsender"] = "";
                                        nyDrPBC_O["AltAfsender1"] = "";
                                        nyDrPBC_O["AltAfsender2"] = "";
                                        nyDrPBC_O["AltAfsender3"] = "";
                                        nyDrPBC_O["Valuta"] = "DKK";
                                        nyDrPBC_O["Belob"] = Belob2;
                                        nyDrPBC_O["Overforselsdato"] = (PayDate.Year.ToString() + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()));
                                        nyDrPBC_O["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_O["MyRef"] = MyRef;
                                        // Kinds 0 and 1 both use account kind code "71" and
                                        // produce identical rows. Kind 3 uses "75". The payment
                                        // reference is FIK_ID cut to 19 characters.
                                        nyDrPBC_O["KontoArtKode"] = "71";
                                        nyDrPBC_O["BetalingsRef"] = dr["FIK_ID"].ToString().Length > 19 ? dr["FIK_ID"].ToString().Substring(0, 19) : dr["FIK_ID"].ToString();
                                        nyDrPBC_O["TekstKode"] = "";
                                        nyDrPBC_O["SamlerPostnr"] = "";
                                        nyDrPBC_O["KortMeddelse"] = dr["PayText"].ToString().Length > 20 ? dr["PayText"].ToString().Substring(0, 20) : dr["PayText"].ToString();
                                        nyDrPBC_O["StraksOverfor"] = "0"; //0 for normal, 1 for straks-overførsel
                                        nyDrPBC_O["ModtagerIdentifikation"] = "";
                                        nyDrPBC_O["RefPrimaertDoc"] = "";

                                        dtPostsBets.Rows.Add(nyDrPBC_O);

                                        break;

                                    case 1: // FINNSKE_BETALINGSKORT
                                        // This branch copies kind 0 field for field. Only the
                                        // comment on the case label tells the two apart.
                                        ToKonto = dr["BankCreditorNoOCR"].ToString();

                                        System.Data.DataRow nyDrPBC_FB = dtPostsBets.NewRow();

                                        nyDrPBC_FB["RecordType"] = "0"; //0: Bestilling-1: Serie-2: Statusbeskedpost
                                        nyDrPBC_FB["PayType"] = "46"; //Bestillingstype
                                        nyDrPBC_FB["Modtager1"] = ToCreditorName;
                                        nyDrPBC_FB["Modtager2"] = "";
                                        nyDrPBC_FB["Modtager3"] = "";
                                        nyDrPBC_FB["Modtager4"] = "";
                                        nyDrPBC_FB["ToKontoNr"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_FB["Meddelse1"] = "";
                                        nyDrPBC_FB["Meddelse2"] = "";
                                        nyDrPBC_FB["Meddelse3"] = "";
                                        nyDrPBC_FB["Meddelse4"] = "";
                                        nyDrPBC_FB["AlternativAfsender"] = "";
                                        nyDrPBC_FB["AltAfsender1"] = "";
                                        nyDrPBC_FB["AltAfsender2"] = "";
                                        nyDrPBC_FB["AltAfsender3"] = "";
                                        nyDrPBC_FB["Valuta"] = "DKK";
                                        nyDrPBC_FB["Belob"] = Belob2;
                                        nyDrPBC_FB["Overforselsdato"] = (PayDate.Year.ToString() + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()));
                                        nyDrPBC_FB["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_FB["MyRef"] = MyRef;
                                        nyDrPBC_FB["KontoArtKode"] = "71";
                                        nyDrPBC_FB["BetalingsRef"] = dr["FIK_ID"].ToString().Length > 19 ? dr["FIK_ID"].ToString().Substring(0, 19) : dr["FIK_ID"].ToString();
                                        nyDrPBC_FB["TekstKode"] = "";
                                        nyDrPBC_FB["SamlerPostnr"] = "";
                                        nyDrPBC_FB["KortMeddelse"] = dr["PayText"].ToString().Length > 20 ? dr["PayText"].ToString().Substring(0, 20) : dr["PayText"].ToString();
                                        nyDrPBC_FB["StraksOverfor"] = "0"; //0 for normal, 1 for straks-overførsel
                                        nyDrPBC_FB["ModtagerIdentifikation"] = "";
                                        nyDrPBC_FB["RefPrimaertDoc"] = "";

                                        dtPostsBets.Rows.Add(nyDrPBC_FB);
                                        break;

                                    case 3: // CREDITORNO OCR

                                        // Kind 3 uses the same creditor number field as kinds 0
                                        // and 1. It differs only in the account kind code it
                                        // writes.
                                        ToKonto = dr["BankCreditorNoOCR"].ToString();

                                        System.Data.DataRow nyDrPBC_S = dtPostsBets.NewRow();

                                        nyDrPBC_S["RecordType"] = "0"; //0: Bestilling-1: Serie-2: Statusbeskedpost
                                        nyDrPBC_S["PayType"] = "46"; //Bestillingstype
                                        nyDrPBC_S["Modtager1"] = ToCreditorName;
                                        nyDrPBC_S["Modtager2"] = "";
                                        nyDrPBC_S["Modtager3"] = "";
                                        nyDrPBC_S["Modtager4"] = "";
                                        nyDrPBC_S["ToKontoNr"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_S["Meddelse1"] = "";
                                        nyDrPBC_S["Meddelse2"] = "";
                                        nyDrPBC_S["Meddelse3"] = "";
                                        nyDrPBC_S["Meddelse4"] = "";
                                        nyDrPBC_S["AlternativAfsender"] = "";
                                        nyDrPBC_S["AltAfsender1"] = "";
                                        nyDrPBC_S["AltAfsender2"] = "";
                                        nyDrPBC_S["AltAfsender3"] = "";
                                        nyDrPBC_S["Valuta"] = "DKK";
                                        nyDrPBC_S["Belob"] = Belob2;
                                        nyDrPBC_S["Overforselsdato"] = (PayDate.Year.ToString() + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()));
                                        nyDrPBC_S["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_S["MyRef"] = MyRef;
                                        nyDrPBC_S["KontoArtKode"] = "75";
                                        nyDrPBC_S["BetalingsRef"] = dr["FIK_ID"].ToString().Length > 19 ? dr["FIK_ID"].ToString().Substring(0, 19) : dr["FIK_ID"].ToString();
                                        nyDrPBC_S["TekstKode"] = "";
                                        nyDrPBC_S["SamlerPostnr"] = "";
                                        nyDrPBC_S["KortMeddelse"] = dr["PayText"].ToString().Length > 20 ? dr["PayText"].ToString().Substring(0, 20) : dr["PayText"].ToString();
                                        nyDrPBC_S["StraksOverfor"] = "0"; //0 for normal, 1 for straks-overførsel
                                        nyDrPBC_S["ModtagerIdentifikation"] = "";
                                        nyDrPBC_S["RefPrimaertDoc"] = "";

                                        dtPostsBets.Rows.Add(nyDrPBC_S);

                                        break;

                                    // Any other slip kind, kind 2 included, adds no row. The line
                                    // is then neither paid nor reported.
                                    default:
                                        break;
                                }
                                #endregion
                                // This break ends the outer case 3. Without it, control would fall
                                // out of the slip case.
                                break;
                            // Every other Betalingsform, including 0 from a failed parse, is
                            // skipped with no error.
                            default: break;
                            #endregion
                        }
                    }
                }

                // As in the BEC path, an exception only shows as a false return.
                dtPostsBets.AcceptChanges();
                // This records the .tmp files that already exist before CreateBankFile runs. It
                // also throws, and the method returns false, when the output directory cannot be
                // read.
                prevTmpFiles = System.IO.Directory.GetFiles(this.tbOutPutDir.Text, "*.tmp");


                // This point is reached only when every line was processed and the directory
                // snapshot succeeded.
                Ok = true;
            }
            catch
            {
                // Any exception from row building or the snapshot ends here. The bank file is then
                // never created.
                Ok = false;
            }

            // This block is outside the try. Exceptions from CreateBankFile, the directory
            // listing, the merge or the deletion go to the caller instead of becoming false.
            if (Ok)
            {
                Ok = false;
                // Success from CreateBankFile is needed before any merge is tried. A false result
                // ends the method with false, and any files it may have left are not touched.
                if (CreateBankFile(dtPostsBets))
                {
                    Ok = true;
                }

                if (Ok)
                {
                    Ok = false;
                    // The same merge rules apply as for BEC: the .tmp files written above are
                    // merged, and they are deleted only after the merge succeeds.
                    string[] Liste = System.IO.Directory.GetFiles(this.tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray();
                    // When no new .tmp file appeared, the method reports success without writing a
                    // .dat file, and _fileName keeps whatever value it had before.
                    if (Liste.Length > 0)
                    {
                        // Temp-filer slettes efter danelse af .DAT-fil jf. merge-funktionen
                        int i = 1;
                        // The directory text is joined directly to the name, so it must end with a
                        // path separator for the file to go inside that directory. The date uses
                        // the current culture's short format, and slashes are replaced because
                        // they cannot appear in a file name.
                        this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + System.DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + i.ToString() + ".dat";

                        // The outer check changes nothing, because the while loop alone would do
                        // the same. If the _1 and _2 files for today already exist, the counter
                        // stops at 3.
                        if (System.IO.File.Exists(this._fileName))
                        {
                            while (System.IO.File.Exists(this._fileName))
                            {
                                i++;
                                // The name is built again in full on each step, so only the
                                // trailing counter changes between tries.
                                this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + System.DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + i.ToString() + ".dat";
                            }
                        }

                        // If the merge fails, the .tmp files are kept and false is returned, so
                        // they can still be merged later.
                        if (merge_files(this._fileName, Liste))
                        {
                            // If the deletion fails after a good merge, the .dat file stays on
                            // disk but the method still returns false.
                            if (this.delete_files(Liste))
                            {
                                Ok = true;
                            }
                        }
                    }
                    else {
                        // An empty difference counts as success, because there was nothing to
                        // merge.
                        Ok = true;
                    }
                }
            }
            // True means the rows were built and the bank file was written, and that any new .tmp
            // files were merged into one .dat file and deleted.
            return Ok;
        }

    }
}
