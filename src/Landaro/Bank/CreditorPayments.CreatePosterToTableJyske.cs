/*
 * Turns the creditor lines that are flagged for payment and checked OK into fixed-width bank
 * records. There is one start record, one record per domestic transfer (Betalingsform 1) or
 * payment slip (Betalingsform 3), and one end record that carries the record count and the summed
 * amount. For domestic transfers, lines that share a pay_together key collapse into the first such
 * line, which carries their combined amount and joined references. All tables are built in memory
 * first. Files are written only if that whole build succeeds, and each write, the merge and the
 * delete run only when the step before them succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Landaro.Utilities;

namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Builds the start, domestic, payment-slip and end record tables, writes each one through
        /// CreateBankFile, then merges the *.tmp files that it wrote into one .dat file. It
        /// returns false if building a row throws or if any write, merge or delete step fails.
        /// </summary>
        private bool CreatePosterToTableJyske(DataTable _dtCreditorLines)
        {
            // Running totals for the end record: ant_records counts each domestic or slip record
            // added (a grouped payment counts once), and til_bel sums the amounts written into
            // those records.
            int ant_records = 0;
            decimal til_bel = 0.0M;

            // Empty base string that the fixed-width filler fields are padded from, with spaces or
            // with zeros.
            string tomt = "";
            bool retVal = false;
            // Snapshot of the *.tmp files already in the output folder, taken after the build and
            // before any file is written, so only the files written by this call are merged later.
            string[] prevTmpFiles = null;

            DataTable dt_Start = CreateTableToJyske_start_record();
            DataTable dt_Slut = CreateTableToJyske_slut_record();

            DataTable dt_Indland = CreateTableToJyske_Indland_index1();
            DataTable dt_FI = CreateTableToJyske_FI_index1();

            try
            {
                // Taken once, so the start and end records carry the same date even if the run
                // passes midnight.
                DateTime fordaScandate = DateTime.Today;
                DataRow row = dt_Start.NewRow();
                row["Felt1"] = "IB000000000000";
                // Builds the date as year, month and day with month and day zero-padded to two
                // digits by hand; for example, month 3 becomes "03" and day 12 stays "12", giving
                // an eight-character value for four-digit years.
                row["Felt2"] = fordaScandate.Year.ToString() + (fordaScandate.Month > 9 ? fordaScandate.Month.ToString() : "0" + fordaScandate.Month.ToString()) + (fordaScandate.Day > 9 ? fordaScandate.Day.ToString() : "0" + fordaScandate.Day.ToString());
                row["Felt3"] = tomt.PadRight(90, ' ');
                row["Felt4"] = tomt.PadRight(255, ' ');
                row["Felt5"] = tomt.PadRight(255, ' ');
                row["Felt6"] = tomt.PadRight(255, ' ');
                dt_Start.Rows.Add(row);
                // Marks the single start row as unchanged; the table still holds that one row for
                // CreateBankFile.
                dt_Start.AcceptChanges();

                // The payer's own registration and account number, combined once and reused in
                // every domestic and slip record as a 15-character field.
                string from_til_konto = CreateBankAcount(tbPayFromRegno.Value.ToString(), tbPayFromKonto.Value.ToString());

                // pay_together keys whose domestic payment has already been written; a later line
                // with one of these keys is skipped, because its amount is already in that earlier
                // record.
                List<string> with_pay_together = new List<string>();

                foreach (DataRow _row in _dtCreditorLines.Rows)
                {
                    bool MakeThisCreditorLine = false;
                    // A failed TryParse leaves false or 0, so a line with a missing or unreadable
                    // flag is skipped, and an unreadable Betalingsform of 0 falls to the default
                    // case and produces no record.
                    bool.TryParse(_row["MakeThisCreditorLine"].ToString(), out MakeThisCreditorLine);
                    bool MakeCreditorLineIsOk = false;
                    bool.TryParse(_row["MakeCreditorLineIsOk"].ToString(), out MakeCreditorLineIsOk);
                    int Betalingsform = 0;
                    int.TryParse(_row["Betalingsform"].ToString(), out Betalingsform);
                    bool not_with_pay_together = true;
                    string pay_to_gether = "";

                    pay_to_gether = _row["pay_together"].ToString();

                    // An empty key is never looked up, so lines without pay_together are always
                    // processed on their own.
                    if (pay_to_gether != "")
                    {
                        foreach (string _pay_to_gether in with_pay_together)
                        {
                            if (pay_to_gether == _pay_to_gether)
                            {
                                not_with_pay_together = false;
                                break;
                            }
                        }
                    }

                    // Only lines that are selected, checked OK and not already covered by a
                    // grouped payment produce a record.
                    if (MakeThisCreditorLine && MakeCreditorLineIsOk && not_with_pay_together)
                    {
                        // The creditor master row reached through the Rel_Kreditor_Poster
                        // relation; if there is none, the placeholder name and empty address
                        // fields below are what gets written.
                        DataRow row_p = _row.GetParentRow("Rel_Kreditor_Poster");


                        string ModtKontaktpersonNavn = "Fejl ikke fundet";
                        string ModtAdresse = "";
                        string ModtAdresse2 = "";
                        string ModtBy = "";

                        string ModtPostNr = "";
                        string ModtBynavn = "";
                        string ModtSWITFT = "";
                        string ModtBankNavn = "";
                        string ModtBankAdr1 = "";
                        string ModtBankAdr2 = "";
                        string ModtVortNr = "";


                        if (row_p != null)
                        {
                            string Modtkontaktperson = row_p["Navn"].ToString();

                            ModtVortNr = row_p["VortNr"].ToString();
                            // An empty VortNr falls back to the active company name before being
                            // cut to 35 characters.
                            if (ModtVortNr == "") { ModtVortNr = GlobalVar.ActiveCompanyName; }

                            ModtAdresse = row_p["Adresse1"].ToString();
                            ModtAdresse2 = row_p["Adresse2"].ToString();
                            ModtBy = row_p["PostNr"].ToString() + " " + row_p["Bynavn"].ToString();


                            // Postal code is cut to 4 characters and city to 32, matching the
                            // widths they are padded to in the domestic record.
                            ModtPostNr = (row_p["PostNr"].ToString().Length > 4 ? row_p["PostNr"].ToString().Substring(0, 4) : row_p["PostNr"].ToString());
                            ModtBynavn = (row_p["Bynavn"].ToString().Length > 32 ? row_p["Bynavn"].ToString().Substring(0, 32) : row_p["Bynavn"].ToString());
                            ModtSWITFT = row_p["BankSWITFT"].ToString();

                            if (ModtSWITFT == "")
                            {
                                ModtSWITFT = _row["BankSWITFT"].ToString();
                            }
                            ModtBankNavn = row_p["BankNavn"].ToString();
                            if (ModtBankNavn == "")
                            {
                                ModtBankNavn = _row["BankNavn"].ToString();
                            }
                            ModtBankAdr1 = row_p["BankAdr1"].ToString();
                            ModtBankAdr2 = row_p["BankAdr2"].ToString();

                            // The cuts below keep each value at or under its field width (35 for
                            // VortNr and bank fields, 32 for name and address lines, 11 for
                            // SWIFT), so the later PadRight calls yield exactly that width.
                            if (ModtVortNr.Length > 35)
                            {
                                ModtVortNr = ModtVortNr.Substring(0, 35);
                            }

                            if (Modtkontaktperson.Length > 32)
                            {
                                ModtKontaktpersonNavn = row_p["Navn"].ToString().Substring(0, 32);
                            }
                            else
                            {
                                ModtKontaktpersonNavn = row_p["Navn"].ToString();
                            }
                            if (ModtAdresse.Length > 32)
                            {
                                ModtAdresse = ModtAdresse.Substring(0, 32);
                            }
                            if (ModtAdresse2.Length > 32)
                            {
                                ModtAdresse2 = ModtAdresse2.Substring(0, 32);
                            }
                            if (ModtBy.Length > 32)
                            {
                                ModtBy = ModtBy.Substring(0, 32);
                            }
                            if (ModtSWITFT.Length > 11)
                            {
                                ModtSWITFT = ModtSWITFT.Substring(0, 11);
                            }
                            if (ModtBankNavn.Length > 35)
                            {
                                ModtBankNavn = row_p["BankNavn"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                ModtBankNavn = row_p["BankNavn"].ToString();
                            }
                            if (ModtBankAdr1.Length > 35)
                            {
                                ModtBankAdr1 = row_p["BankAdr1"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                ModtBankAdr1 = row_p["BankAdr1"].ToString();
                            }
                            if (ModtBankAdr2.Length > 35)
                            {
                                ModtBankAdr2 = row_p["BankAdr2"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                ModtBankAdr2 = row_p["BankAdr2"].ToString();
                            }

                        }

                        // If PayDate doesn't parse, pay_date falls back to today.
                        DateTime pay_date = DateTime.Today;

                        // The date is parsed with the current culture's rules.
                        if (!DateTime.TryParse(_row["PayDate"].ToString(), out pay_date)) { pay_date = DateTime.Today; }

                        string vaLuta = _row["Valuta"].ToString();

                        decimal _PayBelobVAL = 0.0M;
                        // An unparsable amount stays 0 and is written as "0000000000000+", and it
                        // still counts as one record.
                        decimal.TryParse(_row["PayBelobVAL"].ToString(), out _PayBelobVAL);

                        // The amount is written with two decimals. The decimal separator is
                        // removed, the result is zero-padded to 13 characters and followed by a
                        // "+" sign. For example, 1234.5 becomes "1234,50", then "123450", then
                        // "0000000123450+". Both a comma and a dot are removed, so either culture
                        // gives the same digits.
                        string Formatted_PayBelobVAL = _PayBelobVAL.ToString("###0.00");
                        Formatted_PayBelobVAL = Formatted_PayBelobVAL.Replace(",", "").Replace(".", "");
                        Formatted_PayBelobVAL = Formatted_PayBelobVAL.PadLeft(13, '0');
                        Formatted_PayBelobVAL = Formatted_PayBelobVAL + "+";

                        string Til_konto = "";
                        string _bankregNr = "";
                        string _bankkonto = "";

                        int _id = 0;
                        // Only Betalingsform 1 (account transfer) and 3 (payment slip) produce
                        // records; any other value adds nothing to the tables, the count or the
                        // total.
                        switch (Betalingsform)
                        {
                            case 1:
                                Til_konto = CreateBankAcount(_row["BankRegNr"].ToString(), _row["BankKontoNr"].ToString());
                                // Registration number and account are left-padded with zeros to 4
                                // and 10 characters; longer values are not cut here.
                                _bankregNr = _row["BankRegNr"].ToString().PadLeft(4, '0');
                                _bankkonto = _row["BankKontoNr"].ToString().PadLeft(10, '0');
                                // If id does not parse, _id is 0 and the self-exclusion below
                                // compares against "0".
                                int.TryParse(_row["id"].ToString(), out _id);

                                string LB_pay_tog = "";

                                // The reference text is PayText, or the voucher number KreBilagsNr
                                // when PayText is empty.
                                LB_pay_tog = _row["PayText"].ToString() != "" ? _row["PayText"].ToString() : _row["KreBilagsNr"].ToString();

                                if (pay_to_gether != "")
                                {


                                    // Recording the key here, only in the domestic branch, is what
                                    // makes later lines with the same key skip at the lookup
                                    // above.
                                    with_pay_together.Add(pay_to_gether);
                                    // This sums every row in the whole table that shares the key,
                                    // apart from this row, counting only rows whose
                                    // MakeThisCreditorLine and MakeCreditorLineIsOk flags are true.
                                    foreach (DataRow with_pay_row in _dtCreditorLines.Rows)
                                    {
                                        bool with_make = false;
                                        bool.TryParse(with_pay_row["MakeThisCreditorLine"].ToString(), out with_make);
                                        bool with_ok = false;
                                        bool.TryParse(with_pay_row["MakeCreditorLineIsOk"].ToString(), out with_ok);
                                        if (with_make && with_ok && (with_pay_row["pay_together"].ToString() == pay_to_gether) && (_id.ToString() != with_pay_row["id"].ToString()))
                                        {
                                            decimal _PayBelobVAL1 = 0.0M;
                                            decimal.TryParse(with_pay_row["PayBelobVAL"].ToString(), out _PayBelobVAL1);
                                            _PayBelobVAL += _PayBelobVAL1;

                                            // References of the grouped lines are joined with "/",
                                            // for example "A1" plus lines "B2" and "C3" gives
                                            // "A1/B2/C3", which is later cut to 35 characters.
                                            if (LB_pay_tog == "")
                                            {
                                                LB_pay_tog = with_pay_row["KreBilagsNr"].ToString();
                                            }
                                            else
                                            {
                                                LB_pay_tog += "/" + with_pay_row["KreBilagsNr"].ToString();
                                            }

                                        }
                                    }
                                    // Reformats the amount after grouping, because the string
                                    // built earlier holds only this line's own amount.
                                    Formatted_PayBelobVAL = _PayBelobVAL.ToString("###0.00");
                                    Formatted_PayBelobVAL = Formatted_PayBelobVAL.Replace(",", "").Replace(".", "");
                                    Formatted_PayBelobVAL = Formatted_PayBelobVAL.PadLeft(13, '0');
                                    Formatted_PayBelobVAL = Formatted_PayBelobVAL + "+";
                                }


                                // A grouped payment adds one to the count and its combined amount
                                // to the total, so the end record matches the domestic records
                                // actually written.
                                ant_records++;
                                til_bel += _PayBelobVAL;


                                DataRow rowIndland = dt_Indland.NewRow();
                                // Felt1 and Felt2 are fixed values; the start, domestic, slip and
                                // end records each use their own Felt1 constant.
                                rowIndland["Felt1"] = "IB030202000006";
                                rowIndland["Felt2"] = "0001";
                                // Payment date formatted the same way as the start record's date.
                                rowIndland["Felt3"] = pay_date.Year.ToString() + (pay_date.Month > 9 ? pay_date.Month.ToString() : "0" + pay_date.Month.ToString()) + (pay_date.Day > 9 ? pay_date.Day.ToString() : "0" + pay_date.Day.ToString());
                                rowIndland["Felt4"] = Formatted_PayBelobVAL;
                                rowIndland["Felt5"] = vaLuta;
                                rowIndland["Felt6"] = "2";
                                // A payer account longer than 15 characters keeps its first 15; a
                                // shorter one is left-padded with zeros to 15.
                                rowIndland["Felt7"] = (from_til_konto.Length > 15 ? from_til_konto.Substring(0, 15) : from_til_konto.PadLeft(15, '0'));
                                rowIndland["Felt8"] = "2";
                                rowIndland["Felt9"] = _bankregNr.PadLeft(4, '0');
                                rowIndland["Felt10"] = _bankkonto.PadLeft(10, '0');
                                rowIndland["Felt11"] = "1";
                                // The reference is cut or space-padded so the field is always
                                // exactly 35 characters.
                                rowIndland["Felt12"] = (LB_pay_tog.Length > 35 ? LB_pay_tog.Substring(0, 35) : LB_pay_tog.PadRight(35, ' '));      //'Ref text'

                                // The name and address values were already cut to these widths, so
                                // padding makes each field exactly this wide; with no master row
                                // they are the placeholder name and all spaces.
                                rowIndland["Felt13"] = (ModtKontaktpersonNavn.PadRight(32, ' '));
                                rowIndland["Felt14"] = ModtAdresse.PadRight(32, ' ');
                                rowIndland["Felt15"] = ModtAdresse2.PadRight(32, ' ');
                                rowIndland["Felt16"] = ModtPostNr.PadRight(4, ' ');
                                rowIndland["Felt17"] = ModtBynavn.PadRight(32, ' ');
                                // VortNr is written both here and in Felt24.
                                rowIndland["Felt18"] = ModtVortNr.PadRight(35, ' ');
                                // Unused fields are filled with spaces to keep every later field
                                // at its fixed position.
                                rowIndland["Felt19"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt20"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt21"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt22"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt23"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt24"] = ModtVortNr.PadRight(35, ' ');
                                rowIndland["Felt25"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt26"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt27"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt28"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt29"] = tomt.PadRight(3, ' ');
                                rowIndland["Felt30"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt31"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt32"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt33"] = tomt.PadRight(35, ' ');
                                rowIndland["Felt34"] = tomt.PadRight(6, ' ');
                                rowIndland["Felt35"] = tomt.PadRight(14, ' ');

                                dt_Indland.Rows.Add(rowIndland);

                                break;
                            // Payment-slip branch; unlike the domestic branch it neither records
                            // the pay_together key nor sums other lines, so each such line becomes
                            // its own record with its own amount.
                            case 3:
                                string Fasttekst = "";

                                // If BankOcrArtId is missing or can't be parsed, the value is set
                                // back to -1, so no slip type is selected.
                                int _bankArtId = -1;

                                if (!int.TryParse(_row["BankOcrArtId"].ToString(), out _bankArtId)) { _bankArtId = -1; }

                                string _bankCrediterNr = "";

                                // Slip kinds 0 and 3 take FIK_ID as 16 characters, kind 1 as 15,
                                // each cut or zero-padded, plus an 8-character creditor number;
                                // kind 2 leaves both empty. For -1 or any other kind, Fasttekst
                                // stays empty, yet a record is still added below.
                                switch (_bankArtId)
                                {
                                    case 0:
                                        // For example, FIK_ID "123" becomes "0000000000000123"; a
                                        // longer value keeps its first 16 characters.
                                        _bankregNr = (_row["FIK_ID"].ToString().Length > 16 ? _row["FIK_ID"].ToString().Substring(0, 16) : _row["FIK_ID"].ToString().PadLeft(16, '0'));
                                        _bankCrediterNr = _row["BankCreditorNoOCR"].ToString();
                                        _bankCrediterNr = (_bankCrediterNr.Length > 8 ? _bankCrediterNr.Substring(0, 8) : _bankCrediterNr.PadLeft(8, '0'));
                                        Fasttekst = "04";
                                        break;

                                    case 1:
                                        _bankregNr = (_row["FIK_ID"].ToString().Length > 15 ? _row["FIK_ID"].ToString().Substring(0, 15) : _row["FIK_ID"].ToString().PadLeft(15, '0'));
                                        _bankCrediterNr = _row["BankCreditorNoOCR"].ToString();
                                        _bankCrediterNr = (_bankCrediterNr.Length > 8 ? _bankCrediterNr.Substring(0, 8) : _bankCrediterNr.PadLeft(8, '0'));
                                        Fasttekst = "71";
                                        break;

                                    case 2:
                                        _bankregNr = "";
                                        _bankCrediterNr = "";
                                        Fasttekst = "73";
                                        break;
                                    case 3:
                                        _bankregNr = (_row["FIK_ID"].ToString().Length > 16 ? _row["FIK_ID"].ToString().Substring(0, 16) : _row["FIK_ID"].ToString().PadLeft(16, '0'));
                                        _bankCrediterNr = _row["BankCreditorNoOCR"].ToString();
                                        _bankCrediterNr = (_bankCrediterNr.Length > 8 ? _bankCrediterNr.Substring(0, 8) : _bankCrediterNr.PadLeft(8, '0'));
                                        Fasttekst = "75";
                                        break;
                                }


                                // Every slip record counts once with its own amount, whatever its
                                // kind.
                                ant_records++;
                                til_bel += _PayBelobVAL;


                                DataRow rowFInet = dt_FI.NewRow();
                                rowFInet["Felt1"] = "IB030207000002";
                                rowFInet["Felt2"] = "0001";
                                rowFInet["Felt3"] = pay_date.Year.ToString() + (pay_date.Month > 9 ? pay_date.Month.ToString() : "0" + pay_date.Month.ToString()) + (pay_date.Day > 9 ? pay_date.Day.ToString() : "0" + pay_date.Day.ToString());
                                rowFInet["Felt4"] = Formatted_PayBelobVAL;
                                rowFInet["Felt5"] = "2";
                                rowFInet["Felt6"] = (from_til_konto.Length > 15 ? from_til_konto.Substring(0, 15) : from_til_konto.PadLeft(15, '0'));
                                rowFInet["Felt7"] = Fasttekst;
                                // The slip reference is space-padded to 19 characters, so a
                                // 16-character FIK_ID gets three trailing spaces and an empty one
                                // becomes 19 spaces.
                                rowFInet["Felt8"] = _bankregNr.PadRight(19, ' ');
                                // These two fields are filled with zeros, not spaces.
                                rowFInet["Felt9"] = tomt.PadRight(4, '0');
                                rowFInet["Felt10"] = tomt.PadRight(10, '0');
                                // For kinds 0, 1 and 3 the creditor number is already 8
                                // characters; when it is empty, this turns it into "00000000".
                                rowFInet["Felt11"] = (_bankCrediterNr.Length > 8 ? _bankCrediterNr.Substring(0, 8) : _bankCrediterNr.PadLeft(8, '0'));
                                rowFInet["Felt12"] = ModtKontaktpersonNavn.PadRight(32, ' ');

                                rowFInet["Felt13"] = tomt.PadRight(32, ' ');
                                rowFInet["Felt14"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt15"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt16"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt17"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt18"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt19"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt20"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt21"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt22"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt23"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt24"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt25"] = tomt.PadRight(35, ' ');
                                rowFInet["Felt26"] = tomt.PadRight(16, ' ');
                                rowFInet["Felt27"] = tomt.PadRight(215, ' ');// 15 - spaces +200 - spaces

                                dt_FI.Rows.Add(rowFInet);

                                break;
                            default:
                                break;
                        }
                    }
                }
                dt_Indland.AcceptChanges();


                // The count is zero-padded to 6 characters, and the total is formatted like each
                // amount; for example, 3 records totalling 1500.25 give "000003" and
                // "0000000150025+".
                string ant_tot = "";
                ant_tot = ant_records.ToString();
                ant_tot = ant_tot.PadLeft(6, '0');

                string till_bel_tot = "";
                till_bel_tot = til_bel.ToString("###0.00");

                till_bel_tot = till_bel_tot.Replace(",", "").Replace(".", "");
                till_bel_tot = till_bel_tot.PadLeft(13, '0');
                till_bel_tot += "+";


                DataRow row_end = dt_Slut.NewRow();
                row_end["Felt1"] = "IB999999999999";
                // Same date as the start record, because fordaScandate was captured once.
                row_end["Felt2"] = fordaScandate.Year.ToString() + (fordaScandate.Month > 9 ? fordaScandate.Month.ToString() : "0" + fordaScandate.Month.ToString()) + (fordaScandate.Day > 9 ? fordaScandate.Day.ToString() : "0" + fordaScandate.Day.ToString());
                row_end["Felt3"] = ant_tot;
                row_end["Felt4"] = till_bel_tot;
                row_end["Felt5"] = tomt.PadRight(64, ' ');
                row_end["Felt6"] = tomt.PadRight(255, ' ');
                row_end["Felt7"] = tomt.PadRight(255, ' ');
                row_end["Felt8"] = tomt.PadRight(255, ' ');
                dt_Slut.Rows.Add(row_end);
                dt_Slut.AcceptChanges();
                // If the output folder does not exist, GetFiles throws, the catch below sets
                // false, and nothing is written.
                prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");

                // Reached only when every row was built without an exception.
                retVal = true;
            }
            catch (Exception)
            {
                // Any exception while building rows abandons the whole run before any file is
                // written.
                retVal = false;
            }

            if (retVal)
            {
                // From here retVal is reset before each write and set again only if that write
                // succeeds, so one failure stops every later step.
                retVal = false;

                // The tables are written in file order: start, domestic, slip, end.
                if (this.CreateBankFile(dt_Start)) { retVal = true; }
                if (retVal)
                {
                    // An empty domestic or slip table is skipped and retVal stays true, so a run
                    // with only one payment type still completes.
                    if (dt_Indland.Rows.Count > 0)
                    {
                        retVal = false;
                        if (this.CreateBankFile(dt_Indland)) { retVal = true; }
                    }
                }
                if (retVal)
                {
                    if (dt_FI.Rows.Count > 0)
                    {
                        retVal = false;
                        if (this.CreateBankFile(dt_FI)) { retVal = true; }
                    }
                }
                if (retVal)
                {
                    // The end table always holds its one row at this point, so this write always
                    // runs when the earlier steps succeeded.
                    if (dt_Slut.Rows.Count > 0)
                    {
                        retVal = false;
                        if (this.CreateBankFile(dt_Slut)) { retVal = true; }
                    }
                }

                if (retVal)
                {
                    retVal = false;

                    // Only the *.tmp files written above are merged; .tmp files that were in the
                    // output folder before are left as they are. The merge order depends on
                    // what merge_files does with the order that GetFiles returns.
                    string[] fileNames = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray();
                    // If no new .tmp file appeared, the method returns true without creating a
                    // .dat file.
                    if (fileNames.Length > 0)
                    {
                        // The suffix starts at 1 and goes up until the name is unused; for
                        // example, if _1 and _2 exist, the file ends in _3.
                        int i = 1;
                        // The file name is the output folder followed directly by "B_" with no
                        // separator added, so tbOutPutDir must end with a path separator. The date
                        // comes from ToShortDateString, so it follows the current culture's
                        // format. Any '/' in that format is replaced with '-' so it stays one file name.
                        _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + i.ToString() + ".dat";

                        if (System.IO.File.Exists(_fileName))
                        {
                            while (System.IO.File.Exists(_fileName))
                            {
                                i++;
                                _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + i.ToString() + ".dat";
                            }
                        }

                        // Because of the short-circuit &&, the .tmp files are deleted only after
                        // the merge succeeds; if the merge fails they are left in the folder and
                        // false is returned.
                        if ((merge_files(_fileName, fileNames) && delete_files(fileNames))) { retVal = true; }
                    }
                    else { retVal = true; }
                }
            }

            // True only if the build, every write, the merge and the delete all succeeded, or if
            // no new .tmp file needed merging.
            return retVal;
        }
    }
}
