/*
 * Turns the selected creditor item rows into a bank payment file. Each row that is both marked to
 * be made and validated becomes one fixed-width record in one of six record tables. The table is
 * chosen by the Betalingsform value and, for type 3, also by BankOcrArtId. Within types 1 and 2,
 * rows that share a pay_together key are folded into one record. After all rows are handled, each
 * non-empty table is passed to CreateBankFile_lines in a fixed order. The *.tmp files that were
 * not in the output folder beforehand are then merged into one numbered .dat file and deleted, and
 * the method returns true only if every step reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
	public partial class CreditorPayments : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each row of _dtCreditorLines must carry the columns read below and be a child in the
		/// "Rel_Kreditor_Poster" relation so its creditor row can be found. The result is false if
		/// building the records throws, or if any file step reports failure. Records are built
		/// before any file is written, so an exception in the row loop writes nothing.
		/// </summary>
		private bool CreatePosterToTableSDC(DataTable _dtCreditorLines)
		{
			int _cTotal = 0;
			Decimal _decTotal = (0).To2();
			// Empty base string used with PadLeft or PadRight to produce runs of spaces, zeros or
			// "N" of an exact width for unused fixed-width fields.
			string _cEmpty = "";
			bool _OK = false;
			// Snapshot of the *.tmp files already in the output folder before any record file is
			// written. It is used later to tell this run's files apart from older ones.
			string[] prevTmpFiles = null;
			// Decimal separator written into amounts. It defaults to a comma and is replaced by
			// the value chosen in cbPrisFilDecimal. If that control's Value is null, the ToString
			// call throws, the catch below handles it, and the method returns false.
			string _cPrisFilDecimal = ",";

			// Six record tables are created fresh for each call, one per record layout. A row
			// lands in exactly one of them, or in none if its payment type or OCR type has no
			// matching case.
			DataTable _dtSDC_Indland_lang_wait_record = CreateTableToSDC_Indland_lang_wait_record();
			DataTable _dtSDC_Udland_record = CreateTableToSDC_Udland_record();
			DataTable _dtSDC_FIK_71 = CreateTableToSDC_FIK_71();
			DataTable _dtSDC_FIK_01_04_15 = CreateTableToSDC_FIK_01_04_15();
			DataTable _dtSDC_FIK_73 = CreateTableToSDC_FIK_73();
			DataTable _dtSDC_FIK_75 = CreateTableToSDC_FIK_75();
			try
			{
				_cPrisFilDecimal = cbPrisFilDecimal.Value.ToString();

				// The sender account is built once from the pay-from registration number and
				// account. In every record it is cut to 14 characters, or zero-padded on the left
				// to 14 if shorter.
				string _cSenderRegNo = CreateBankAcount(tbPayFromRegno.Value.ToString(), tbPayFromKonto.Value.ToString());
				// Holds "payment type|pay_together" keys, for example "1|ABC", for groups that
				// have already been written. Later rows with the same key are then skipped.
				List<string> _lceditormfale = new List<string>( );


                    foreach (DataRow _dr in _dtCreditorLines.Rows)
                    {
                        bool bMakeThisCreditorLine = false;
                        // TryParse leaves the flag false when the cell text is not a boolean, so a
                        // row with an empty or unreadable flag is never paid.
                        bool.TryParse(_dr["MakeThisCreditorLine"].ToString(), out bMakeThisCreditorLine);

                        bool bCheckCreditorLine = false;
                        bool.TryParse(_dr["MakeCreditorLineIsOk"].ToString(), out bCheckCreditorLine);

                        int _PayTyp = 0;
                        // An unreadable Betalingsform gives 0. Such a row passes the checks below,
                        // but no switch case matches it, so it produces no record.
                        int.TryParse(_dr["Betalingsform"].ToString(), out _PayTyp);

                        bool _PayThis = true;
                        string _payTogether = "";
                        _payTogether = _dr["pay_together"].ToString();
                        // Rows whose pay_together key was already used by an earlier row of the
                        // same payment type are skipped here. Their amounts were added into that earlier row's record,
                        // and this check stops them from being paid a second time.
                        if (_payTogether != "")
                        {
                            foreach (string _ser_nr in _lceditormfale)
                            {
                                // The key is compared in the same "type|key" form in which it is
                                // added. The same pay_together value under a different payment
                                // type is therefore not treated as already paid.
                                if (_PayTyp + "|" + _payTogether == _ser_nr)
                                {
                                    _PayThis = false;
                                    break;
                                }
                            }
                        }
                        // A row is written only when it is selected, validated and not already
                        // folded into an earlier record of its group.
                        if (bMakeThisCreditorLine && bCheckCreditorLine && _PayThis)
                        {
                            // If no parent creditor row exists, the receiver name fields keep
                            // their default text and every address and bank field stays empty.
                            // Those values then go into the records padded as usual.
                            DataRow _drCreditor = _dr.GetParentRow("Rel_Kreditor_Poster");
                            string _ReceiverNo = "Fejl ikke fundet";
                            string _ReceiverAttention = "Fejl ikke fundet";
                            string _Adresse1 = "";
                            string _Adresse2 = "";
                            string _PostNr = "";
                            string _PostNrKort = "";
                            string _Bynavn = "";
                            string _BankSWIFTT = "";
                            string _BankNavn1 = "";
                            string _BankNavn2 = "";
                            string _BankAdresse1 = "";
                            string _BankAdresse2 = "";
                            if (_drCreditor != null)
                            {
                                string _cReceiverNavn = _drCreditor["Navn"].ToString();
                                string _ReceiverVatNr = _drCreditor["VortNr"].ToString();

                                if (_ReceiverVatNr == "")
                                {
                                    _ReceiverVatNr = GlobalVar.ActiveCompanyName;
                                }
                                _Adresse1 = _drCreditor["Adresse1"].ToString();
                                _Adresse2 = _drCreditor["Adresse2"].ToString();
                                // Postcode and town are joined with one space into a single
                                // address line, which is cut to 32 characters further down.
                                _PostNr = _drCreditor["PostNr"].ToString() + " " + _drCreditor["Bynavn"].ToString();

                                if (_drCreditor["PostNr"].ToString().Length <= 4)
                                    _PostNrKort = _drCreditor["PostNr"].ToString();
                                else
                                    _PostNrKort = _drCreditor["PostNr"].ToString().Substring(0, 4);

                                if (_drCreditor["Bynavn"].ToString().Length <= 32)
                                    _Bynavn = _drCreditor["Bynavn"].ToString();
                                else
                                    _Bynavn = _drCreditor["Bynavn"].ToString().Substring(0, 32);

                                // The column name BankSWITFT is used as it stands. The creditor's
                                // value is preferred, and the item row's value is used only when
                                // the creditor's is empty.
                                _BankSWIFTT = _drCreditor["BankSWITFT"].ToString();
                                if (_BankSWIFTT == "")
                                    _BankSWIFTT = _dr["BankSWITFT"].ToString();

                                _BankNavn1 = _drCreditor["BankNavn"].ToString();
                                if (_BankNavn1 == "")
                                    _BankNavn1 = _dr["BankNavn"].ToString();

                                _BankAdresse1 = _drCreditor["BankAdr1"].ToString();
                                _BankAdresse2 = _drCreditor["BankAdr2"].ToString();

                                // The creditor name gives two values: cut to 20 characters for the
                                // receiver field of the domestic and giro records, and cut to 32
                                // for the attention field of the foreign record.
                                if (_cReceiverNavn.Length > 20)
                                    _ReceiverNo = _drCreditor["Navn"].ToString().Substring(0, 20);
                                else
                                    _ReceiverNo = _drCreditor["Navn"].ToString();

                                if (_ReceiverVatNr.Length > 35)
                                    _ReceiverVatNr = _ReceiverVatNr.Substring(0, 35);

                                if (_cReceiverNavn.Length > 32)
                                    _ReceiverAttention = _drCreditor["Navn"].ToString().Substring(0, 32);
                                else
                                    _ReceiverAttention = _drCreditor["Navn"].ToString();

                                if (_Adresse1.Length > 32)
                                    _Adresse1 = _Adresse1.Substring(0, 32);

                                if (_Adresse2.Length > 32)
                                    _Adresse2 = _Adresse2.Substring(0, 32);

                                if (_PostNr.Length > 32)
                                    _PostNr = _PostNr.Substring(0, 32);

                                // SWIFT codes are cut to 11 characters, and bank names and
                                // addresses below are cut to 35.
                                if (_BankSWIFTT.Length > 11)
                                    _BankSWIFTT = _BankSWIFTT.Substring(0, 11);

                                // The bank name, including a fallback taken from the item row,
                                // is cut to 35 characters.
                                if (_BankNavn1.Length > 35)
                                    _BankNavn1 = _BankNavn1.Substring(0, 35);

                                // The bank address is read again from the creditor row rather than
                                // from the already read local value. The result is the same: the
                                // text cut to 35 characters, or left unchanged if it is shorter.
                                if (_BankAdresse1.Length > 35)
                                    _BankAdresse1 = _drCreditor["BankAdr1"].ToString().Substring(0, 35);
                                else
                                    _BankAdresse1 = _drCreditor["BankAdr1"].ToString();

                                if (_BankAdresse2.Length > 35)
                                    _BankAdresse2 = _drCreditor["BankAdr2"].ToString().Substring(0, 35);
                                else
                                    _BankAdresse2 = _drCreditor["BankAdr2"].ToString();
                            }

                            DateTime _dtPayDate = DateTime.Today;
                            // If PayDate cannot be parsed, today's date is used.
                            if (!DateTime.TryParse(_dr["PayDate"].ToString(), out _dtPayDate))
                                _dtPayDate = DateTime.Today;

                            // The Valuta column is written twice in the foreign record, in Felt6
                            // and Felt8, each padded on the right to 3 characters.
                            string _ChargesCode = _dr["Valuta"].ToString();
                            Decimal _decPrisFilBelob = (0).To2();
                            // Decimal.TryParse uses the current culture and leaves 0 on failure,
                            // so an unreadable amount is written as "0,00" padded with zeros.
                            Decimal.TryParse(_dr["PayBelobVAL"].ToString(), out _decPrisFilBelob);
                            // The amount is formatted with a comma as decimal
                            // separator. The comma is replaced only when the chosen file separator
                            // differs. Domestic and giro amounts are zero-padded to 15 characters
                            // and foreign amounts to 14, e.g. 1234.5 becomes "000000001234,50".
                            string sAmount = _decPrisFilBelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");


                            //Kreditornr som skal betales.
                            string _cPrisFilKreditor = "";
                            // Holds the registration number padded on the left to 4 zeros for type
                            // 1 records. Longer values are not cut, so a field can come out wider
                            // than 4.
                            string _cPrisfilBelob13 = "";


                            // Holds the account number padded on the left to 10 zeros, for example
                            // "12345" becomes "0000012345".
                            string _cPrisfilBelob14 = "";
                            DataRow _drCreate;
                            int _id = 0;
                            // The payment text is used when present; otherwise the voucher number
                            // is used. For pay-together groups, further voucher numbers are
                            // appended to it with "/".
                            string _cContactMessage = _dr["PayText"].ToString() != "" ? _dr["PayText"].ToString() : _dr["KreBilagsNr"].ToString();
                            // Type 1 goes to the domestic table and type 2 to the foreign table.
                            // Type 3 is split again by BankOcrArtId into four giro tables.
                            switch (_PayTyp)
                            {
                                case 1:
                                    // The separator is swapped before padding, so the padded width
                                    // already includes the chosen separator character.
                                    if (_cPrisFilDecimal != ",")
                                        sAmount = sAmount.Replace(",", _cPrisFilDecimal);

                                    sAmount = sAmount.PadLeft(15, '0');
                                    _cPrisFilKreditor = CreateBankAcount(_dr["BankRegNr"].ToString(), _dr["BankKontoNr"].ToString());
                                    _cPrisfilBelob13 = _dr["BankRegNr"].ToString().PadLeft(4, '0');
                                    _cPrisfilBelob14 = _dr["BankKontoNr"].ToString().PadLeft(10, '0');
                                    // The id is parsed only to leave the current row out of the
                                    // folding loop. An unreadable id gives 0, and the comparison
                                    // is then made against the text "0".
                                    int.TryParse(_dr["id"].ToString(), out _id);
                                    if (_payTogether != "")
                                    {
                                        // The key is registered before the loop, so every later
                                        // row of this group is rejected by the check at the top of
                                        // the outer loop.
                                        _lceditormfale.Add(_PayTyp + "|" + _payTogether);
                                        foreach (DataRow _drCP in _dtCreditorLines.Rows)
                                        {
                                          // Selected, validated rows of the same payment type that
                                          // share the pay_together key are folded into
                                          // this one payment. The current row is skipped by
                                          // comparing ids, so its own amount is not added twice.
                                          // Amounts add up and voucher numbers are joined with
                                          // "/", e.g. 100.00 + 250.50 gives one record of 350.50
                                          // with message "A12/A13".
                                          if (_drCP["pay_together"].ToString() == _payTogether && _id.ToString() != _drCP["id"].ToString() && _drCP["Betalingsform"].ToString() == _dr["Betalingsform"].ToString() && IsSelectedAndOk(_drCP))
                                          {
                                                Decimal _TempdecPrisFilBelob = (0).To2();
                                                Decimal.TryParse(_drCP["PayBelobVAL"].ToString(), out _TempdecPrisFilBelob);
                                                _decPrisFilBelob = _decPrisFilBelob + _TempdecPrisFilBelob;
                                                if (_cContactMessage == "")
                                                    _cContactMessage = _drCP["KreBilagsNr"].ToString();
                                                else
                                                    _cContactMessage = _cContactMessage + "/" + _drCP["KreBilagsNr"].ToString();
                                            }
                                        }
                                        // The amount string is rebuilt from the summed total,
                                        // because the string formatted earlier holds only this
                                        // row's own amount.
                                        sAmount = _decPrisFilBelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");
                                        if (_cPrisFilDecimal != ",")
                                            sAmount = sAmount.Replace(",", _cPrisFilDecimal);

                                        sAmount = sAmount.PadLeft(15, '0');
                                    }

                                    // Type 1 records count toward the run's record count and
                                    // total.
                                    _cTotal++;
                                    _decTotal = _decTotal + _decPrisFilBelob;
                                    _drCreate = _dtSDC_Indland_lang_wait_record.NewRow();
                                    _drCreate["Felt1"] = "K061";
                                    // Longer sender numbers are cut to their first 14 characters,
                                    // and shorter ones are zero-filled on the left to exactly 14.
                                    _drCreate["Felt2"] = _cSenderRegNo.Length > 14 ? _cSenderRegNo.Substring(0, 14) : _cSenderRegNo.PadLeft(14, '0');
                                    // The pay date is written as ddMMyyyy; for example, day 5 and
                                    // month 3 give "0503" followed by the four-digit year.
                                    _drCreate["Felt3"] = (_dtPayDate.Day <= 9 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month <= 9 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                    _drCreate["Felt4"] = sAmount;
                                    _drCreate["Felt5"] = "N";
                                    // The receiver name is at most 20 characters here, so PadRight
                                    // always produces exactly 20.
                                    _drCreate["Felt6"] = _ReceiverNo.PadRight(20, ' ');
                                    _drCreate["Felt7"] = "N";
                                    // Unused fixed-width fields are filled with spaces of the
                                    // given widths, 18, 32, 32 and 4, so later fields keep their
                                    // positions.
                                    _drCreate["Felt8"] = _cEmpty.PadLeft(18, ' ');
                                    _drCreate["Felt9"] = _cEmpty.PadLeft(32, ' ');
                                    _drCreate["Felt10"] = _cEmpty.PadLeft(32, ' ');
                                    _drCreate["Felt11"] = _cEmpty.PadLeft(4, ' ');
                                    _drCreate["Felt12"] = _cPrisfilBelob13;
                                    // Trim removes only surrounding spaces from the source value.
                                    // The zero padding stays, so the field is normally 10
                                    // characters.
                                    _drCreate["Felt13"] = _cPrisfilBelob14.Trim();
                                    _drCreate["Felt14"] = "001"; //Tekstnr, skal også passes på der, hvor kontoes!!
                                    // The message is made exactly 35 wide. It is cut when longer,
                                    // which can drop voucher numbers that were joined on in a
                                    // large pay-together group.
                                    _drCreate["Felt15"] = _cContactMessage.Length > 35 ? _cContactMessage.Substring(0, 35) : _cContactMessage.PadRight(35, ' ');
                                    _dtSDC_Indland_lang_wait_record.Rows.Add(_drCreate);
                                    break;
                                case 2:
                                    if (_cPrisFilDecimal != ",")
                                        sAmount = sAmount.Replace(",", _cPrisFilDecimal);

                                    // Foreign amounts are padded to 14 characters, not 15. The
                                    // pay-together branch below repeats this same width.
                                    sAmount = sAmount.PadLeft(14, '0');
                                    // The receiver account for foreign payments is the IBAN, later
                                    // cut or right-padded to 35 characters in Felt5.
                                    _cPrisFilKreditor = _dr["BankIBAN"].ToString();
                                    int.TryParse(_dr["id"].ToString(), out _id);
                                    if (_payTogether != "")
                                    {
                                        _lceditormfale.Add(_PayTyp + "|" + _payTogether);
                                        foreach (DataRow _drCP in _dtCreditorLines.Rows)
                                        {
                                            if (_drCP["pay_together"].ToString() == _payTogether && _id.ToString() != _drCP["id"].ToString() && _drCP["Betalingsform"].ToString() == _dr["Betalingsform"].ToString() && IsSelectedAndOk(_drCP))
                                            {
                                                Decimal _TempdecPrisFilBelob = (0).To2();
                                                Decimal.TryParse(_drCP["PayBelobVAL"].ToString(), out _TempdecPrisFilBelob);
                                                _decPrisFilBelob = _decPrisFilBelob + _TempdecPrisFilBelob;
                                                if (_cContactMessage == "")
                                                    _cContactMessage = _drCP["KreBilagsNr"].ToString();
                                                else
                                                    _cContactMessage = _cContactMessage + "/" + _drCP["KreBilagsNr"].ToString();
                                            }
                                        }
                                        sAmount = _decPrisFilBelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");
                                        if (_cPrisFilDecimal != ",")
                                            sAmount = sAmount.Replace(",", _cPrisFilDecimal);

                                        sAmount = sAmount.PadLeft(14, '0');
                                    }
                                    _drCreate = _dtSDC_Udland_record.NewRow();
                                    _drCreate["Felt1"] = "K037";
                                    // The date is built by checking the string length rather than
                                    // the number, but it gives the same ddMMyyyy text as the other
                                    // record types.
                                    _drCreate["Felt2"] = (_dtPayDate.Day.ToString().Length == 1 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month.ToString().Length == 1 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                    _drCreate["Felt3"] = "001";
                                    _drCreate["Felt4"] = _cSenderRegNo.Length>14 ? _cSenderRegNo.Substring(0,14) : _cSenderRegNo.PadLeft( 14, '0' );
                                    _drCreate["Felt5"] = _cPrisFilKreditor.Length > 35 ? _cPrisFilKreditor.Substring(0, 35) : _cPrisFilKreditor.PadRight(35, ' ');
                                    _drCreate["Felt6"] = _ChargesCode.PadRight(3, ' ');
                                    _drCreate["Felt7"] = sAmount;
                                    _drCreate["Felt8"] = _ChargesCode.PadRight(3, ' ');
                                    // PadRight on the empty string yields 14 zeros. Here, as in
                                    // the other zero fields below, padding direction does not
                                    // matter.
                                    _drCreate["Felt9"] = _cEmpty.PadRight(14, '0');
                                    // The name and address fields here use PadLeft, so short
                                    // values end up right-aligned within 35 characters, unlike the
                                    // right-padding used in the domestic records.
                                    _drCreate["Felt10"] = _ReceiverAttention.PadLeft(35, ' ');
                                    _drCreate["Felt11"] = _Adresse1.PadLeft(35, ' ');
                                    _drCreate["Felt12"] = _Adresse2.PadLeft(35, ' ');
                                    _drCreate["Felt13"] = _PostNr.PadLeft(35, ' ');
                                    _drCreate["Felt14"] = _BankSWIFTT.PadLeft(35, ' ');
                                    _drCreate["Felt15"] = _BankNavn1.PadLeft(35, ' ');
                                    _drCreate["Felt16"] = _BankAdresse1.PadLeft(35, ' ');
                                    _drCreate["Felt17"] = _BankAdresse2.PadLeft(35, ' ');
                                    // When the message is shorter than 35, it is also
                                    // right-aligned here by PadLeft.
                                    _drCreate["Felt18"] = _cContactMessage.Length > 35 ? _cContactMessage.Substring(0, 35) : _cContactMessage.PadLeft(35, ' ');
                                    _drCreate["Felt19"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt20"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt21"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt22"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt23"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt24"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt25"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt26"] = _cEmpty.PadLeft(35, ' ');
                                    _drCreate["Felt27"] = _cEmpty.PadLeft(35, ' ');

                                    _drCreate["Felt28"] = "N";
                                    _drCreate["Felt29"] = _cEmpty.PadLeft(10, '0');
                                    _drCreate["Felt30"] = _cEmpty.PadLeft(14, '0');
                                    // Padding an empty string to width 1 with 'N' yields the
                                    // single character "N".
                                    _drCreate["Felt31"] = _cEmpty.PadLeft(1, 'N');
                                    _drCreate["Felt32"] = _cEmpty.PadLeft(14, '0');
                                    _drCreate["Felt33"] = "1";
                                    _drCreate["Felt34"] = _cEmpty.PadLeft(1, ' ');
                                    _drCreate["Felt35"] = _cEmpty.PadLeft(2, ' ');
                                    _drCreate["Felt36"] = _cEmpty.PadLeft(4, ' ');
                                    _drCreate["Felt37"] = _cEmpty.PadLeft(6, ' ');
                                    _drCreate["Felt38"] = _cEmpty.PadLeft(90, ' ');
                                    _drCreate["Felt39"] = _cEmpty.PadLeft(50, ' ');
                                    // Foreign records are added to their table but are not counted
                                    // in the run's record count or total.
                                    _dtSDC_Udland_record.Rows.Add(_drCreate);
                                    break;
                                // Type 3 rows never add their pay_together key to _lceditormfale
                                // and have no folding loop, so each such row gets its own record
                                // with its own amount.
                                case 3:
                                    if (_cPrisFilDecimal != ",")
                                        sAmount = sAmount.Replace( ",", _cPrisFilDecimal);

                                    sAmount = sAmount.PadLeft(15, '0');
                                    string _ContactArtType = "";
                                    // The initial -1 does not survive: int.TryParse sets the value
                                    // to 0 on failure, so an empty or unreadable BankOcrArtId
                                    // selects case 0.
                                    int _BankOCRArtID = -1 ;
                                    int.TryParse(_dr["BankOcrArtId"].ToString(), out _BankOCRArtID);
                                    string _FIK_ID = "" ;
                                    // BankOcrArtId 0 to 3 selects the table and the widths of the
                                    // creditor number and payment id. Any other value writes no
                                    // record, but the row is still counted below.
                                    switch (_BankOCRArtID)
                                    {
                                        case 0:
                                            // The payment id is cut to 19 characters or
                                            // zero-filled on the left, for example "123" becomes
                                            // sixteen zeros followed by "123".
                                            _FIK_ID = _dr["FIK_ID"].ToString().Length > 19 ? _dr["FIK_ID"].ToString().Substring(0, 19) : _dr["FIK_ID"].ToString().PadLeft(19, '0');
                                            _cPrisFilKreditor = _dr["BankCreditorNoOCR"].ToString();
                                            // The OCR creditor number is made exactly 10 wide, cut
                                            // or zero-filled, for this record.
                                            _cPrisFilKreditor = _cPrisFilKreditor.Length > 10 ? _cPrisFilKreditor.Substring(0, 10) : _cPrisFilKreditor.PadLeft(10, '0');
                                            // The type code is written into Felt13 of this record.
                                            // Each OCR case sets its own two-digit code.
                                            _ContactArtType = "04";
                                            _drCreate = _dtSDC_FIK_01_04_15.NewRow();
                                            _drCreate["Felt1"] = "K006";
                                            _drCreate["Felt2"] = _cSenderRegNo.Length > 14 ? _cSenderRegNo.Substring(0, 14) : _cSenderRegNo.PadLeft(14, '0');
                                            _drCreate["Felt3"] = (_dtPayDate.Day <= 9 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month <= 9 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                            _drCreate["Felt4"] = sAmount;
                                            _drCreate["Felt5"] = "N";
                                            _drCreate["Felt6"] = _ReceiverNo.PadRight(20, ' ');
                                            _drCreate["Felt7"] = "N";
                                            _drCreate["Felt8"] = _cEmpty.PadLeft(18, ' ');
                                            _drCreate["Felt9"] = _cEmpty.PadLeft(32, ' ');
                                            _drCreate["Felt10"] = _cEmpty.PadLeft(32, ' ');
                                            _drCreate["Felt11"] = _cEmpty.PadLeft(4, ' ');
                                            _drCreate["Felt12"] = _cPrisFilKreditor.PadLeft(10, '0');
                                            _drCreate["Felt13"] = _ContactArtType;
                                            _drCreate["Felt14"] = _FIK_ID;
                                            _drCreate["Felt15"] = "001"; //Tekstnr, skal også passes på der, hvor kontoes!!
                                            _drCreate["Felt16"] = _cContactMessage.Length > 35 ? _cContactMessage.Substring(0, 35) : _cContactMessage.PadRight(35, ' ');
                                            _dtSDC_FIK_01_04_15.Rows.Add(_drCreate);
                                            break;
                                        case 1:
                                            // This case uses a 15-wide payment id and an 8-wide
                                            // creditor number. Its record carries no message text.
                                            _FIK_ID = _dr["FIK_ID"].ToString().Length > 15 ? _dr["FIK_ID"].ToString().Substring(0, 15) : _dr["FIK_ID"].ToString().PadLeft(15, '0');
                                            _cPrisFilKreditor = _dr["BankCreditorNoOCR"].ToString();
                                            _cPrisFilKreditor = _cPrisFilKreditor.Length > 8 ? _cPrisFilKreditor.Substring(0, 8) : _cPrisFilKreditor.PadLeft(8, '0');
                                            _ContactArtType = "71";
                                            _drCreate = _dtSDC_FIK_71.NewRow();
                                            _drCreate["Felt1"] = "K020";
                                            _drCreate["Felt2"] = _cSenderRegNo.Length > 14 ? _cSenderRegNo.Substring(0, 14) : _cSenderRegNo.PadLeft(14, '0');
                                            _drCreate["Felt3"] = (_dtPayDate.Day <= 9 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month <= 9 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                            _drCreate["Felt4"] = sAmount;
                                            _drCreate["Felt5"] = "N";
                                            _drCreate["Felt6"] = _ReceiverNo.PadRight(20, ' ');
                                            _drCreate["Felt7"] = _cPrisFilKreditor.PadLeft(8, '0');
                                            _drCreate["Felt8"] = _ContactArtType;
                                            _drCreate["Felt9"] = _FIK_ID.PadLeft(15, '0');
                                            _dtSDC_FIK_71.Rows.Add(_drCreate);
                                            break;
                                        case 2:
                                            // This case has no creditor number or payment id, so
                                            // Felt7 becomes eight zeros.
                                            _cPrisFilKreditor = "";
                                            _FIK_ID = "";
                                            _ContactArtType = "73";
                                            _drCreate = _dtSDC_FIK_73.NewRow();
                                            _drCreate["Felt1"] = "K073";
                                            _drCreate["Felt2"] = _cSenderRegNo.Length > 14 ? _cSenderRegNo.Substring(0, 14) : _cSenderRegNo.PadLeft(14, '0');
                                            _drCreate["Felt3"] = (_dtPayDate.Day <= 9 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month <= 9 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                            _drCreate["Felt4"] = sAmount;
                                            _drCreate["Felt5"] = "N";
                                            _drCreate["Felt6"] = _ReceiverNo.PadRight(20, ' ');
                                            _drCreate["Felt7"] = _cPrisFilKreditor.PadLeft(8, '0');
                                            _drCreate["Felt8"] = _ContactArtType;
                                            _drCreate["Felt9"] = "N"; //Rene indbetalinger
                                            _drCreate["Felt10"] = _cEmpty.PadLeft(18, ' ');
                                            _drCreate["Felt11"] = _cEmpty.PadLeft(32, ' ');
                                            _drCreate["Felt12"] = _cEmpty.PadLeft(32, ' ');
                                            _drCreate["Felt13"] = _cEmpty.PadLeft(4, ' ');
                                            _drCreate["Felt14"] = "001"; //Tekstnr, skal også passes på der, hvor kontoes!!
                                            _drCreate["Felt15"] = _cContactMessage.Length > 35 ? _cContactMessage.Substring(0, 35) : _cContactMessage.PadRight(35, ' ');
                                            _dtSDC_FIK_73.Rows.Add(_drCreate);
                                            break;
                                        case 3:
                                            // This case uses a 16-wide payment id and an 8-wide
                                            // creditor number, and it adds a message field after
                                            // the text number.
                                            _FIK_ID = _dr["FIK_ID"].ToString().Length > 16 ? _dr["FIK_ID"].ToString().Substring(0, 16) : _dr["FIK_ID"].ToString().PadLeft(16, '0');
                                            _cPrisFilKreditor = _dr["BankCreditorNoOCR"].ToString();
                                            _cPrisFilKreditor = _cPrisFilKreditor.Length > 8 ? _cPrisFilKreditor.Substring(0, 8) : _cPrisFilKreditor.PadLeft(8, '0');
                                            _ContactArtType = "75";

                                            _drCreate = _dtSDC_FIK_75.NewRow();
                                            _drCreate["Felt1"] = "K075";
                                            _drCreate["Felt2"] = _cSenderRegNo.Length > 14 ? _cSenderRegNo.Substring(0, 14) : _cSenderRegNo.PadLeft(14, '0');
                                            _drCreate["Felt3"] = (_dtPayDate.Day <= 9 ? "0" + _dtPayDate.Day.ToString() : _dtPayDate.Day.ToString()) + (_dtPayDate.Month <= 9 ? "0" + _dtPayDate.Month.ToString() : _dtPayDate.Month.ToString()) + _dtPayDate.Year.ToString();
                                            _drCreate["Felt4"] = sAmount;
                                            _drCreate["Felt5"] = "N";
                                            _drCreate["Felt6"] = _ReceiverNo.PadRight(20, ' ');
                                            _drCreate["Felt7"] = _cPrisFilKreditor.PadLeft(8, '0');
                                            _drCreate["Felt8"] = _ContactArtType;
                                            _drCreate["Felt9"] = _FIK_ID.PadLeft(16, '0');
                                            _drCreate["Felt10"] = "001"; //Tekstnr, skal også passes på der, hvor kontoes!!
                                            _drCreate["Felt11"] = _cContactMessage.Length > 35 ? _cContactMessage.Substring(0, 35) : _cContactMessage.PadRight(35, ' ');
                                            _dtSDC_FIK_75.Rows.Add(_drCreate);
                                            break;
                                    }
                                    // Type 3 rows are counted here once per row, whichever OCR
                                    // table received them.
                                    _cTotal++;
                                    _decTotal = _decTotal + _decPrisFilBelob;
                                    break;
					}
				}
                }
				// The rows are marked unchanged in every table before writing, so each table holds
				// only committed rows when it is handed to the file step.
				_dtSDC_Indland_lang_wait_record.AcceptChanges();
				_dtSDC_Udland_record.AcceptChanges();
				_dtSDC_FIK_01_04_15.AcceptChanges();
				_dtSDC_FIK_71.AcceptChanges();
				_dtSDC_FIK_73.AcceptChanges();
				_dtSDC_FIK_75.AcceptChanges();
				// The snapshot is taken after all records are built and before any file is
				// written. A missing or unreadable output folder throws here, and the method then
				// returns false.
				prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
				_OK = true;
			}
			catch
			{
				// Any exception while building records ends the run with false, before any file is
				// written.
				_OK = false;
			}
			if (_OK)
			{
				// The tables are written in a fixed order. Each is written only while every
				// earlier step has succeeded, and an empty table is skipped without changing the
				// result.
				if (_dtSDC_Indland_lang_wait_record.Rows.Count > 0)
				{
					_OK = false;
					if(CreateBankFile_lines(_dtSDC_Indland_lang_wait_record))
						_OK = true;
				}
				if (_OK && _dtSDC_Udland_record.Rows.Count > 0)
				{
					_OK = false;
					if (CreateBankFile_lines(_dtSDC_Udland_record))
						_OK = true;
				}
				if (_OK && _dtSDC_FIK_01_04_15.Rows.Count > 0)
				{
					_OK = false;
					if (CreateBankFile_lines(_dtSDC_FIK_01_04_15))
						_OK = true;
				}
				if (_OK && _dtSDC_FIK_71.Rows.Count > 0)
				{

					_OK = false;
					if (CreateBankFile_lines(_dtSDC_FIK_71))
						_OK = true;
				}
				if (_OK && _dtSDC_FIK_73.Rows.Count > 0)
				{

					_OK = false;
					if (CreateBankFile_lines(_dtSDC_FIK_73))
						_OK = true;
				}
				if (_OK && _dtSDC_FIK_75.Rows.Count > 0)
				{
					_OK = false;
					if (CreateBankFile_lines(_dtSDC_FIK_75))
						_OK = true;
				}
                // Merging happens only if every record file step succeeded. Otherwise the method
                // returns false and leaves any *.tmp files in place.
                if (_OK)
                {
                    _OK = false;

                    // Only the *.tmp files written in this run are merged. If there are none, the
                    // run counts as successful and no .dat file is made.
                    string[] _alstFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray();
                    if (_alstFiles.Length > 0)
                    {
                        int _iFile = 1;
                        // The output folder text is joined directly to the name, so it must end
                        // with a path separator. The name is B_, the active id, today's short date
                        // with "/" replaced by "-", then a counter and ".dat". Other date
                        // separators, such as ".", are left as they are.
                        _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _iFile + ".dat";
                        if (File.Exists(_fileName))
                        {
                            // The counter is raised until a name is free: if the name ending in 1
                            // exists, the one ending in 2 is tried, and so on.
                            while (File.Exists(_fileName))
                            {
                                //Look for another file
                                _iFile++;
                                _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _iFile + ".dat";
                            }
                        }
                        // All new *.tmp files are merged into the chosen .dat file, in the order
                        // returned by Directory.GetFiles minus the snapshot.
                        if (merge_files(_fileName, _alstFiles))
                        {
                            // The temporary files are deleted only after a successful merge. If
                            // the merge fails they stay in the folder, and the next run leaves them
                            // out.
                            if (delete_files(_alstFiles))
                                _OK = true;
                          }
                    }
                    else
                        _OK = true;
                }
			}
			// True means that all record tables were written and, if any new temporary files
			// existed, that they were merged and deleted.
			return _OK;
		}

		/// <summary>
		/// Applies the same two checks as the main loop, both flags parsing as true, to rows that
		/// are folded into another row's payment. An unselected or unvalidated row is therefore
		/// never added to a group's amount or message.
		/// </summary>
		private static bool IsSelectedAndOk(DataRow _drRow)
		{
			bool bMake = false;
			bool bOk = false;
			bool.TryParse(_drRow["MakeThisCreditorLine"].ToString(), out bMake);
			bool.TryParse(_drRow["MakeCreditorLineIsOk"].ToString(), out bOk);
			return bMake && bOk;
		}

	}
}
