/*
 * Builds a bank payment file from the creditor lines a user has selected on the form. Each
 * selected, checked line is read together with its parent creditor row. Domestic and foreign lines
 * are also summed with partner lines that share their payment type and group number. The line then
 * becomes a record of padded fields in a table chosen by payment form and, for card payments, by
 * card type. After every row is built and committed, the method records the .tmp files already in
 * the output folder and writes the domestic table and each non-empty other table with
 * CreateBankFile_lines. Only the new .tmp files are then merged into a numbered .dat file whose
 * path is kept in _fileName, and are deleted. CreateTableToBEC builds a separate column schema,
 * and IsSelectedAndOk applies the main loop's selection test to partner lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using GemBox.Spreadsheet;

namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        #region Private Methods

        /// <summary>
        /// Turns the selected creditor lines into fixed-width clearing records, one table per
        /// payment kind, writes each table as a temporary file and merges those into one numbered
        /// .dat file. Returns true only if building, writing, merging and deleting all succeed.
        /// </summary>
        private bool CreatePosterToTableSDC(DataTable _dtCreditorLines)
        {
            // Counted for domestic and card lines only. A grouped domestic line adds its whole
            // summed group amount once.
            int createdCreditorLines = 0;
            decimal sumPayments = 0.00M;

            string temp = "";
            // Success flag carried through the stages. It becomes true when building ends without
            // an exception and is reset to false before each later step, so it ends true only if
            // that step also succeeds.
            bool check = false;
            // Assigned inside the try. It is read only when check is true, which means the
            // assignment was reached, so the merge step never sees null here.
            string[] prevTmpFiles = null;
            // Decimal separator for amounts. It defaults to a comma and is replaced by the form's
            // choice at line 42.
            string lineSeparater = ",";

            /* create table to textformatfile that have to the SDC */
            DataTable dtBankInden = CreateTableToSDC_Indland_lang_wait_record();
            // Six separate tables, one per record layout, so that each layout is written as its
            // own temporary file. They are created before the try, so an exception in a create
            // helper is not caught by it.
            DataTable dtBankUden = CreateTableToSDC_Udland_record();
            DataTable dtBankFIK_71 = CreateTableToSDC_FIK_71();
            DataTable dtBankFIK_01_04_15 = CreateTableToSDC_FIK_01_04_15();
            DataTable dtBankFIK_73 = CreateTableToSDC_FIK_73();
            DataTable dtBankFIK_75 = CreateTableToSDC_FIK_75();


            // Only the building of rows and the snapshot of the output folder are inside this try.
            // The writing, merging and deleting below run outside it, so their exceptions are not
            // turned into false here.
            try
            {
                // Read inside the try, so a failure while reading the form value ends the build
                // with false.
                lineSeparater = cbPrisFilDecimal.Value.ToString();

                // The paying account is combined once from the form's registration and account
                // fields. Every record kind reuses it, cut or zero-padded to 14.
                string fromAcount = CreateBankAcount(tbPayFromRegno.Value.ToString(),
                    tbPayFromKonto.Value.ToString());

                // Payment type and group number of the groups already written. A later line of the
                // same type with a number in this list is skipped, because the first line of its
                // group already carried the whole group's amount.
                List<string> payTogethernr = new List<string>();

                // Rows are handled in table order, so the first qualifying row of a group in that
                // order takes the group and carries its total. Later members are skipped by the
                // key check below.
                foreach (DataRow drCreditorLine in _dtCreditorLines.Rows)
                {

                    /* check that the creditor lines should be inde bank payment file */
                    bool makeThisCreditorLine = false;
                    // TryParse leaves false for an empty or non-boolean cell, so such a line is
                    // left out of the file.
                    bool.TryParse(drCreditorLine["MakeThisCreditorLine"].ToString(), out makeThisCreditorLine);

                    bool corret = false;
                    // Both flags must parse as true. "True" and "false" parse in any letter case,
                    // while "1", "yes" or an empty cell give false.
                    bool.TryParse(drCreditorLine["MakeCreditorLineIsOk"].ToString(), out corret);

                    /* get the payment type see createCreditorLinesTabble wher the is tranlated types
                     * from the creditor payments form */
                    int payType = 0;
                    // A value that does not parse leaves 0, which matches no case of the switch
                    // below. Such a line produces no record and is neither counted nor marked as
                    // grouped.
                    int.TryParse(drCreditorLine["Betalingsform"].ToString(), out payType);

                    // Stays true for ungrouped lines and for the first line of each group seen.
                    bool pay_together_ok = true; ;
                    string pay_together = "";
                    pay_together = drCreditorLine["pay_together"].ToString();
                    // The group key joins payment type and group number, so group 7 under domestic
                    // ("1|7") and group 7 under foreign ("2|7") are separate groups.
                    if (pay_together != "")
                    {
                        foreach (string list_items in payTogethernr)
                        {
                            // Exact string match on the key. A group number written differently,
                            // such as "07" against "7", counts as another group.
                            if (payType + "|" + pay_together == list_items)
                            {
                                pay_together_ok = false;
                                // One match is enough to skip the line.
                                break;
                            }

                        }


                    }


                    // A line is written only when it is selected, marked correct, and its group,
                    // if it has one, has not been written yet.
                    if (makeThisCreditorLine && corret && pay_together_ok)
                    {

                        // Receives the new row of whichever table the payment type selects. Each
                        // case creates the row and adds it.
                        DataRow dr;

                        /* get creditor values from parents */
                        DataRow parentRow = drCreditorLine.GetParentRow("Rel_Kreditor_Poster");

                        // These placeholders stay in place when the line has no parent creditor
                        // row.
                        string creditorName20 = "Fejl ikke fundet";
                        string creditorName32 = "Fejl ikke fundet"; ;
                        string creditorAdr1 = "";
                        string creditorAdr2 = "";
                        string creditorZipCityOne = "";
                        string creditorPostNr = "";
                        string creditorCity = "";
                        string creditorBankSWIFT = "";
                        string creditorBankName = "";
                        string creditorBankAdr1 = "";
                        string creditorBankAdr2 = "";
                        string creditorBankAdr3 = "";
                        string creditorRef = "";

                        // When the relation gives no parent, every creditor field keeps the
                        // defaults above. Records then carry the placeholder name and blank
                        // address and bank fields.
                        if (parentRow != null)
                        {
                            // Read once for the length tests below. The cut values are taken again
                            // from the row, which gives the same text.
                            string phName = parentRow["Navn"].ToString();

                            creditorRef = parentRow["VortNr"].ToString();
                            if (creditorRef == "")
                            {
                                // An empty creditor reference falls back to the active company
                                // name and is then cut to 35 characters.
                                creditorRef = GlobalVar.ActiveCompanyName;
                            }

                            creditorAdr1 = parentRow["Adresse1"].ToString();
                            creditorAdr2 = parentRow["Adresse2"].ToString();

                            // Postcode and city are joined with one space, for example "1234" and
                            // "Town" give "1234 Town". The result is cut to 32 characters further
                            // down.
                            creditorZipCityOne = parentRow["PostNr"].ToString() + " " + parentRow["Bynavn"].ToString();
                            // The postcode is cut to its first 4 characters. For example, "12345"
                            // becomes "1234".
                            creditorPostNr = parentRow["PostNr"].ToString().Length > 4 ? parentRow["PostNr"].ToString().Substring(0, 4) : parentRow["PostNr"].ToString();
                            creditorCity = parentRow["Bynavn"].ToString().Length > 32 ? parentRow["Bynavn"].ToString().Substring(0, 32) : parentRow["Bynavn"].ToString();

                            creditorBankSWIFT = parentRow["BankSWITFT"].ToString();
                            // The SWIFT code is read from the creditor first and from the line
                            // itself when the creditor has none. Either value is then cut to 11
                            // characters.
                            if (creditorBankSWIFT == "") creditorBankSWIFT = drCreditorLine["BankSWITFT"].ToString();

                            // Same fallback as the SWIFT code: the line's own bank name is used
                            // when the creditor's is empty, then cut to 35.
                            creditorBankName = parentRow["BankNavn"].ToString();
                            if (creditorBankName == "") creditorBankName = drCreditorLine["BankNavn"].ToString();

                            creditorBankAdr1 = parentRow["BankAdr1"].ToString();

                            creditorBankAdr2 = parentRow["BankAdr2"].ToString();

                            creditorBankAdr3 = "";


                            /* make value a max length  */
                            if (phName.Length > 20)
                            {
                                // For example, a 25-character name keeps its first 20 characters.
                                // A shorter name is kept whole and padded to 20 when written.
                                creditorName20 = parentRow["Navn"].ToString().Substring(0, 20);
                            }
                            else
                            {
                                creditorName20 = parentRow["Navn"].ToString();
                            }

                            if (creditorRef.Length > 35)
                            {
                                creditorRef = creditorRef.Substring(0, 35);
                            }


                            // The 32-character form of the name goes into the foreign record,
                            // where it is then padded to 35.
                            if (phName.Length > 32)
                            {
                                creditorName32 = parentRow["Navn"].ToString().Substring(0, 32);
                            }
                            else
                            {
                                creditorName32 = parentRow["Navn"].ToString();
                            }
                            // Address lines are cut to 32 even though the foreign record field is
                            // 35 wide. A 40-character line becomes 32 characters with 3 leading
                            // blanks.
                            if (creditorAdr1.Length > 32)
                            {
                                creditorAdr1 = creditorAdr1.Substring(0, 32);
                            }
                            if (creditorAdr2.Length > 32)
                            {
                                creditorAdr2 = creditorAdr2.Substring(0, 32);
                            }
                            if (creditorZipCityOne.Length > 32)
                            {
                                creditorZipCityOne = creditorZipCityOne.Substring(0, 32);
                            }
                            if (creditorBankSWIFT.Length > 11)
                            {
                                creditorBankSWIFT = creditorBankSWIFT.Substring(0, 11);
                            }
                            if (creditorBankName.Length > 35)
                            {
                                creditorBankName = creditorBankName.Substring(0, 35);
                            }
                            // Bank address lines are cut to 35, the foreign record width, so they
                            // either fill their field exactly or are padded.
                            if (creditorBankAdr1.Length > 35)
                            {
                                creditorBankAdr1 = parentRow["BankAdr1"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                creditorBankAdr1 = parentRow["BankAdr1"].ToString();
                            }
                            if (creditorBankAdr2.Length > 35)
                            {
                                creditorBankAdr2 = parentRow["BankAdr2"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                creditorBankAdr2 = parentRow["BankAdr2"].ToString();
                            }
                            creditorBankAdr3 = "";

                        }

                        /* POST_FIK_OCR_DATO */
                        DateTime payDate = DateTime.Today;
                        // TryParse sets payDate to its default on failure, so today is assigned
                        // again. Parsing follows the current culture's date format.
                        if (!DateTime.TryParse(drCreditorLine["PayDate"].ToString(), out payDate)) payDate = DateTime.Today;


                        /* POST_FIK_OCR_VALUTA */
                        string valutaCode = drCreditorLine["Valuta"].ToString();

                        /* POST_FIK_OCR_BELØB */
                        decimal paybelob = 0.00M;
                        // An empty or unparsable amount gives 0, so the record carries 0,00.
                        // Parsing uses the current culture.
                        decimal.TryParse(drCreditorLine["PayBelobVAL"].ToString(), out paybelob);
                        // Gives two decimals with no thousands separator and a comma as decimal
                        // mark, for example 1234.5 becomes "1234,50".
                        string paybelobTostring = paybelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");

                        /* CREDITOR INDLAND */
                        string toAcountIndland = "";
                        string toBankReg = "";
                        string toBankAccountNo = "";

                        string kredIntOvfType = "";
                        int idCreditorLine = 0;

                        /* payment Advice or creditorNumer */
                        string payAdviceOrKredsNumer = drCreditorLine["PayText"].ToString() != "" ? drCreditorLine["PayText"].ToString() : drCreditorLine["KreBilagsNr"].ToString();


                        /* payment method */
                        switch (payType)
                        {
                            /* Indland */
                            case 1:
                                // The comma is replaced by the chosen decimal mark. The padded amount
                                // is 15 characters, so "150,25" gets nine leading zeros.
                                if (lineSeparater != ",")
                                    paybelobTostring = paybelobTostring.Replace(",", lineSeparater);
                                paybelobTostring = paybelobTostring.PadLeft(15, '0');

                                toAcountIndland = CreateBankAcount(drCreditorLine["BankRegNr"].ToString(), drCreditorLine["BankKontoNr"].ToString());
                                // Registration number padded to 4 and account number to 10 with
                                // leading zeros, for example "123" becomes "0123". Longer values
                                // are not cut.
                                toBankReg = drCreditorLine["BankRegNr"].ToString().PadLeft(4, '0');
                                toBankAccountNo = drCreditorLine["BankKontoNr"].ToString().PadLeft(10, '0');
                                int.TryParse(drCreditorLine["id"].ToString(), out idCreditorLine);

                                // For a grouped line, add every other selected, checked line of the
                                // same payment type and group number to this line's amount. The line's own id is compared as
                                // text so that it is not counted twice.
                                if (pay_together != "")
                                {

                                    /* summeer the creditor lines that have the same sammenkoeres nr */
                                    payTogethernr.Add(payType + "|" + pay_together);

                                    // The key is recorded just before this scan, so later members
                                    // of this group fail the check at the top of the loop and are
                                    // skipped.
                                    foreach (DataRow drpay_together in _dtCreditorLines.Rows)
                                    {
                                        // A partner must share group number and payment form, have
                                        // a different id and pass IsSelectedAndOk. Payment date
                                        // and receiving account are not compared, so the group is
                                        // paid to this row's account on this row's date.
                                        if (drpay_together["pay_together"].ToString() == pay_together && idCreditorLine.ToString() != drpay_together["id"].ToString() && drpay_together["Betalingsform"].ToString() == drCreditorLine["Betalingsform"].ToString() && IsSelectedAndOk(drpay_together))
                                        {
                                            decimal PayBelobVAL_h = 0.00M;
                                            // A partner amount that does not parse adds 0.
                                            decimal.TryParse(drpay_together["PayBelobVAL"].ToString(), out PayBelobVAL_h );

                                            // Example: this line is 100.00 and one partner line is
                                            // 50.25, giving 150.25. The amount is then
                                            // re-formatted and padded again below.
                                            paybelob = paybelob + PayBelobVAL_h;

                                            // Partner voucher numbers are joined with "/". The
                                            // joined text is cut to 35 characters when the field
                                            // is filled.
                                            if (payAdviceOrKredsNumer == "")
                                                payAdviceOrKredsNumer = drpay_together["KreBilagsNr"].ToString();

                                            else
                                                payAdviceOrKredsNumer = payAdviceOrKredsNumer + "/" + drpay_together["KreBilagsNr"].ToString();


                                        }
                                    }
                                    // The amount must be rebuilt from the summed decimal, because
                                    // the string made earlier holds only this line's amount.
                                    paybelobTostring = paybelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");

                                    if (lineSeparater != ",")
                                        paybelobTostring = paybelobTostring.Replace(",", lineSeparater);
                                    paybelobTostring = paybelobTostring.PadLeft(15, '0');
                                
                                }

                                createdCreditorLines++;
                                sumPayments = sumPayments + paybelob;

                                // Domestic record fields are filled in order from Felt1 to Felt15.
                                // The column names and widths come from the table helper.
                                dr = dtBankInden.NewRow();

                                // Fixed record code that starts every domestic record. Each table
                                // uses its own code.
                                dr["Felt1"] = "K061";
                                // The paying account is cut to its first 14 characters when longer
                                // and left-padded with zeros when shorter.
                                dr["Felt2"] = fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0');
                                // The date is written as ddMMyyyy. For example, day 7 of month 9
                                // gives "0709" followed by the four-digit year.
                                dr["Felt3"] = ((payDate.Day <= 9) ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + ((payDate.Month <= 9) ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                // Already padded to 15 with two decimals. For example, 1234.5 with
                                // a period as the chosen mark becomes "000000001234.50".
                                dr["Felt4"] = paybelobTostring;
                                dr["Felt5"] = "N";
                                // Domestic names are right-padded with spaces, as in the card
                                // payment records below.
                                dr["Felt6"] = creditorName20.PadRight(20, ' ');
                                // Felt5 and Felt7 are the constant "N" flags on each side of the
                                // name.
                                dr["Felt7"] = "N";
                                // temp is always empty, so these fields come out as runs of blanks
                                // of the given width.
                                dr["Felt8"] = temp.PadLeft(18, ' ');
                                dr["Felt9"] = temp.PadLeft(32, ' ');
                                dr["Felt10"] = temp.PadLeft(32, ' ');
                                dr["Felt11"] = temp.PadLeft(4, ' ');
                                // The receiving registration and account numbers, already
                                // zero-padded to 4 and 10.
                                dr["Felt12"] = toBankReg;
                                dr["Felt13"] = toBankAccountNo;
                                dr["Felt14"] = "001";
                                // The text is cut to 35 characters when longer and space-padded on
                                // the right to exactly 35.
                                dr["Felt15"] = payAdviceOrKredsNumer.Length > 35 ? payAdviceOrKredsNumer.Substring(0, 35) : payAdviceOrKredsNumer.PadRight(35, ' ');

                                // The row is added inside the case, so a payment type that matches
                                // no case adds nothing.
                                dtBankInden.Rows.Add(dr);
                                break;

                            /* Udland */
                            case 2:
                                // Foreign lines use the same decimal-mark replacement. This branch
                                // does not add to createdCreditorLines or sumPayments.
                                if (lineSeparater != ",")
                                    paybelobTostring = paybelobTostring.Replace(",", lineSeparater);
                                // Foreign amounts use a 14-character field, one shorter than
                                // domestic and card amounts.
                                paybelobTostring = paybelobTostring.PadLeft(14, '0');

                                // The foreign record carries the creditor IBAN in its account
                                // field.
                                kredIntOvfType = drCreditorLine["BankIBAN"].ToString();

                                // Read so that this row can be told apart from its partners in the
                                // group scan below.
                                int.TryParse(drCreditorLine["id"].ToString(), out idCreditorLine);

                                // Grouping works as in the domestic case: the key is recorded,
                                // partner amounts and voucher numbers are added, and the sum is
                                // formatted again, here to 14 characters.
                                if (pay_together != "")
                                {
                                    /* summeer the creditor lines that have the same sammenkoeres nr */
                                    payTogethernr.Add(payType + "|" + pay_together);

                                    foreach (DataRow drpay_together in _dtCreditorLines.Rows)
                                    {
                                        if (drpay_together["pay_together"].ToString() == pay_together && idCreditorLine.ToString() != drpay_together["id"].ToString() && drpay_together["Betalingsform"].ToString() == drCreditorLine["Betalingsform"].ToString() && IsSelectedAndOk(drpay_together))
                                        {
                                            decimal PayBelobVAL_h = 0.00M;
                                            decimal.TryParse(drpay_together["PayBelobVAL"].ToString(), out PayBelobVAL_h);

                                            paybelob = paybelob + PayBelobVAL_h;


                                            if (payAdviceOrKredsNumer == "")
                                                payAdviceOrKredsNumer = drpay_together["KreBilagsNr"].ToString();
                                            
                                            else
                                                payAdviceOrKredsNumer = payAdviceOrKredsNumer + "/" + drpay_together["KreBilagsNr"].ToString();


                                        }
                                    }
                                    paybelobTostring = paybelob.ToString("###0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");

                                    if (lineSeparater != ",")
                                        paybelobTostring = paybelobTostring.Replace(",", lineSeparater);
                                    paybelobTostring = paybelobTostring.PadLeft(14, '0');
                                
                                }

                                dr = dtBankUden.NewRow();

                                // The foreign record puts the date in Felt2 and the paying account
                                // in Felt4, a different order from the domestic and card records.
                                dr["Felt1"] = "K037";
                                dr["Felt2"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                // The "001" constant comes third here. Most other records place it
                                // just before the payment text.
                                dr["Felt3"] = "001";

                                dr["Felt4"] = (fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0'));
                                // The IBAN is cut to 35 or right-padded with spaces to 35. An
                                // empty IBAN gives 35 blanks.
                                dr["Felt5"] = (kredIntOvfType.Length > 35 ? kredIntOvfType.Substring(0, 35) : kredIntOvfType.PadRight(35, ' '));

                                // The currency code appears twice, in Felt6 and Felt8, each padded
                                // to 3 on the right.
                                dr["Felt6"] = (valutaCode.PadRight(3, ' '));
                                dr["Felt7"] = (paybelobTostring);

                                dr["Felt8"] = valutaCode.PadRight(3, ' ');
                                // Padding an empty string with '0' gives 14 zeros, not blanks.
                                dr["Felt9"] = temp.PadRight(14, '0');

                                // Name, address and bank fields are padded on the left, so their
                                // text is right-aligned: "ABC" becomes 32 spaces followed by
                                // "ABC".
                                dr["Felt10"] = (creditorName32.PadLeft(35, ' '));
                                dr["Felt11"] = (creditorAdr1.PadLeft(35, ' '));
                                dr["Felt12"] = (creditorAdr2.PadLeft(35, ' '));
                                dr["Felt13"] = (creditorZipCityOne.PadLeft(35, ' '));

                                dr["Felt14"] = (creditorBankSWIFT.PadLeft(35, ' '));
                                dr["Felt15"] = (creditorBankName.PadLeft(35, ' '));
                                dr["Felt16"] = (creditorBankAdr1.PadLeft(35, ' '));
                                dr["Felt17"] = (creditorBankAdr2.PadLeft(35, ' '));

                                // Unlike the other records, foreign payment text is padded on the
                                // left.
                                dr["Felt18"] = (payAdviceOrKredsNumer.Length > 35 ? payAdviceOrKredsNumer.Substring(0, 35) : payAdviceOrKredsNumer.PadLeft(35, ' '));
                                // Felt19 to Felt27 are nine blank 35-character fields.
                                dr["Felt19"] = (temp.PadLeft(35, ' '));
                                dr["Felt20"] = (temp.PadLeft(35, ' '));
                                dr["Felt21"] = (temp.PadLeft(35, ' '));
                                dr["Felt22"] = (temp.PadLeft(35, ' '));
                                dr["Felt23"] = (temp.PadLeft(35, ' '));
                                dr["Felt24"] = (temp.PadLeft(35, ' '));
                                dr["Felt25"] = (temp.PadLeft(35, ' '));
                                dr["Felt26"] = (temp.PadLeft(35, ' '));
                                dr["Felt27"] = (temp.PadLeft(35, ' '));

                                dr["Felt28"] = ("N");
                                // Fixed flag and filler values. Felt29, Felt30 and Felt32 come out
                                // as runs of zeros 10, 14 and 14 wide.
                                dr["Felt29"] = (temp.PadLeft(10, '0'));
                                dr["Felt30"] = (temp.PadLeft(14, '0'));
                                dr["Felt31"] = ("N");
                                dr["Felt32"] = (temp.PadLeft(14, '0'));
                                dr["Felt33"] = ("1");
                                dr["Felt34"] = (" ");
                                dr["Felt35"] = ("  ");

                                // Trailing blank fillers of 4, 6, 90 and 50 characters close the
                                // record.
                                dr["Felt36"] = (temp.PadLeft(4, ' '));
                                dr["Felt37"] = (temp.PadLeft(6, ' '));
                                dr["Felt38"] = (temp.PadLeft(90, ' '));
                                dr["Felt39"] = (temp.PadLeft(50, ' '));
                                dtBankUden.Rows.Add(dr);
                                break;

                            /* FIK */

                            case 3:
                                // Card amounts use the 15-character width of the domestic record.
                                if (lineSeparater != ",")
                                    paybelobTostring = paybelobTostring.Replace(",", lineSeparater);
                                paybelobTostring = paybelobTostring.PadLeft(15, '0');

                                // Two-character type code that each card record writes next to its
                                // creditor number.
                                string fikneteller1 = "";
                               
                                int bankOCR_ART = -1;

                                // An empty or unknown card type stays -1 and matches no case
                                // below. No row is written, but the line is still counted at line
                                // 522.
                                int.TryParse(drCreditorLine["BankOcrArtId"].ToString(), out bankOCR_ART);

                                string fikId = "";
                                
                                // Card type 0 fills the K006 table with code "04", 1 the K020
                                // table with "71", 2 the K073 table with "73" and 3 the K075 table
                                // with "75".
                                switch (bankOCR_ART)
                                {
                                    case 0:

                                        // The payment id is cut to 19 or zero-padded on the left,
                                        // for example "12345" becomes fourteen zeros followed by
                                        // "12345".
                                        fikId = drCreditorLine["FIK_ID"].ToString().Length > 19 ? drCreditorLine["FIK_ID"].ToString().Substring(0, 19) : drCreditorLine["FIK_ID"].ToString().PadLeft(19, '0');
                                        /* Fik , max 10 digits */
                                        kredIntOvfType = drCreditorLine["BankCreditorNoOCR"].ToString();
                                        // The creditor number is kept to 10 digits here. The 71
                                        // and 75 types use 8 digits.
                                        kredIntOvfType = kredIntOvfType.Length > 10 ? kredIntOvfType.Substring(0, 10) : kredIntOvfType.PadLeft(10, '0');
                                       
                                        fikneteller1 = "04";
                                        // Type 04 records go into the table built by
                                        // CreateTableToSDC_FIK_01_04_15.
                                        dr = dtBankFIK_01_04_15.NewRow();

                                        dr["Felt1"] = "K006";
                                        dr["Felt2"] = fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0');
                                        dr["Felt3"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                        dr["Felt4"] = paybelobTostring;

                                        // From Felt5 to Felt11 the K006 record repeats the
                                        // domestic layout: flag, name, flag and the blank filler
                                        // block.
                                        dr["Felt5"] = "N";
                                        dr["Felt6"] = creditorName20.PadRight(20, ' ');
                                        dr["Felt7"] = "N";
                                        dr["Felt8"] = temp.PadLeft(18, ' ');
                                        dr["Felt9"] = temp.PadLeft(32, ' ');
                                        dr["Felt10"] = temp.PadLeft(32, ' ');
                                        dr["Felt11"] = temp.PadLeft(4, ' ');

                                        // The value is already exactly 10 characters, so this pad
                                        // changes nothing.
                                        dr["Felt12"] = kredIntOvfType.PadLeft(10, '0');
                                        dr["Felt13"] = fikneteller1;
                                        // Felt14 takes the per-line fikId computed above.
                                        dr["Felt14"] = fikId;
                                        dr["Felt15"] = "001";
                                        dr["Felt16"] = payAdviceOrKredsNumer.Length > 35 ? payAdviceOrKredsNumer.Substring(0, 35) : payAdviceOrKredsNumer.PadRight(35, ' ');

                                        dtBankFIK_01_04_15.Rows.Add(dr);

                                        break;

                                    case 1:
                                        // Type 71 uses a 15-digit payment id, where type 75 uses
                                        // 16 and the 04 type uses 19.
                                        fikId = drCreditorLine["FIK_ID"].ToString().Length > 15 ? drCreditorLine["FIK_ID"].ToString().Substring(0, 15) : drCreditorLine["FIK_ID"].ToString().PadLeft(15, '0');
                                        /* Fik 4 plads, max 8 digits */
                                        kredIntOvfType = drCreditorLine["BankCreditorNoOCR"].ToString();
                                        // For example, "123" becomes "00000123", and a 9-digit
                                        // number loses its last digit.
                                        kredIntOvfType = kredIntOvfType.Length > 8 ? kredIntOvfType.Substring(0, 8) : kredIntOvfType.PadLeft(8, '0');
                                        fikneteller1 = "71";

                                        dr = dtBankFIK_71.NewRow();

                                        // The K020 record ends after the payment id, with no "001"
                                        // constant and no payment text field.
                                        dr["Felt1"] = "K020";
                                        dr["Felt2"] = fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0');
                                        dr["Felt3"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + ((payDate.Month <= 9) ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                        dr["Felt4"] = paybelobTostring;
                                        dr["Felt5"] = "N";
                                        dr["Felt6"] = creditorName20.PadRight(20, ' ');
                                        dr["Felt7"] = kredIntOvfType.PadLeft(8, '0');
                                        dr["Felt8"] = fikneteller1;
                                        // fikId is already 15 wide, so the pad changes nothing.
                                        dr["Felt9"] = fikId.PadLeft(15, '0');

                                        dtBankFIK_71.Rows.Add(dr);
                                        break;

                                    /* 73 */
                                    case 2:

                                        // Type 73 carries no payment id or creditor number, so
                                        // Felt7 becomes eight zeros.
                                        fikId = "";
                                        kredIntOvfType = "";
                                        fikneteller1 = "73";

                                        dr = dtBankFIK_73.NewRow();

                                        dr["Felt1"] = "K073";
                                        dr["Felt2"] = fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0');
                                        dr["Felt3"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                        dr["Felt4"] = paybelobTostring;
                                        dr["Felt5"] = "N";

                                        dr["Felt6"] = creditorName20.PadRight(20, ' ');
                                        dr["Felt7"] = kredIntOvfType.PadLeft(8, '0');
                                        dr["Felt8"] = fikneteller1;
                                        // After its type code and an "N" flag, type 73 carries the
                                        // same blank filler block and payment text as the domestic
                                        // record.
                                        dr["Felt9"] = "N";

                                        dr["Felt10"] = temp.PadLeft(18, ' ');
                                        dr["Felt11"] = temp.PadLeft(32, ' ');
                                        dr["Felt12"] = temp.PadLeft(32, ' ');
                                        dr["Felt13"] = temp.PadLeft(4, ' ');

                                        dr["Felt14"] = "001";
                                        dr["Felt15"] = payAdviceOrKredsNumer.Length > 35 ? payAdviceOrKredsNumer.Substring(0, 35) : payAdviceOrKredsNumer.PadRight(35, ' ');
                                        dtBankFIK_73.Rows.Add(dr);
                                        break;

                                    case 3:


                                        // The payment id here is cut or zero-padded to 16.
                                        fikId = drCreditorLine["FIK_ID"].ToString().Length > 16 ? drCreditorLine["FIK_ID"].ToString().Substring(0, 16) : drCreditorLine["FIK_ID"].ToString().PadLeft(16, '0');
                                        kredIntOvfType = drCreditorLine["BankCreditorNoOCR"].ToString();
                                        kredIntOvfType = kredIntOvfType.Length > 8 ? kredIntOvfType.Substring(0, 8) : kredIntOvfType.PadLeft(8, '0');
                                        fikneteller1 = "75";

                                        dr = dtBankFIK_75.NewRow();

                                        // Like K020, the K075 record has no filler block, but it
                                        // ends with the "001" constant and the 35-character
                                        // payment text.
                                        dr["Felt1"] = "K075";
                                        dr["Felt2"] = fromAcount.Length > 14 ? fromAcount.Substring(0, 14) : fromAcount.PadLeft(14, '0');
                                        dr["Felt3"] = (payDate.Day <= 9 ? "0" + payDate.Day.ToString() : payDate.Day.ToString()) + (payDate.Month <= 9 ? "0" + payDate.Month.ToString() : payDate.Month.ToString()) + payDate.Year.ToString();
                                        dr["Felt4"] = paybelobTostring;
                                        dr["Felt5"] = "N";
                                        dr["Felt6"] = creditorName20.PadRight(20, ' ');

                                        dr["Felt7"] = kredIntOvfType.PadLeft(8, '0');
                                        dr["Felt8"] = fikneteller1;
                                        dr["Felt9"] = fikId.PadLeft(16, '0');
                                        dr["Felt10"] = "001";
                                        dr["Felt11"] = payAdviceOrKredsNumer.Length > 35 ? payAdviceOrKredsNumer.Substring(0, 35) : payAdviceOrKredsNumer.PadRight(35, ' ');

                                        dtBankFIK_75.Rows.Add(dr);
                                        break;
                                }


                                // Card lines are counted once per line, whatever card type
                                // matched. Card lines never join a group, because their group
                                // number is not added to payTogethernr.
                                createdCreditorLines++;
                                sumPayments = sumPayments + paybelob;

                                break;
                        }
                    }
                }

                // Commits the added rows so that every table is in an unchanged state before it is
                // written.
                dtBankInden.AcceptChanges();
                dtBankUden.AcceptChanges();
                dtBankFIK_01_04_15.AcceptChanges();
                dtBankFIK_71.AcceptChanges();
                dtBankFIK_73.AcceptChanges();
                dtBankFIK_75.AcceptChanges();
                // The .tmp files already in the output folder are recorded before any file is
                // written, so the merge can tell them apart from the new ones. A folder that does
                // not exist throws here, and the method returns false.
                prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");

                check = true;
            }
            catch
            {
                // Any exception while building rows or reading the folder makes the method return
                // false without writing files.
                check = false;
            }


            if (check)
            {
                // The domestic table is written even when it has no rows, and its result alone
                // decides whether the other writes start.
                check = false;
                /* save bank files - SDC system */

                /* creditor pays in Denmark */
                if (CreateBankFile_lines(dtBankInden))
                {
                    check = true;
                }

                // An empty table is skipped and leaves check as it was, so a payment kind with no
                // lines does not end the run.
                if (check && dtBankUden.Rows.Count > 0)
                {
                    check = false;
                    if (CreateBankFile_lines(dtBankUden))
                    {
                        check = true;
                    }
                }


                // Each later write runs only if every earlier one succeeded, so a failure stops
                // the rest.
                if (check && dtBankFIK_01_04_15.Rows.Count > 0)
                {
                    check = false;
                    if (CreateBankFile_lines(dtBankFIK_01_04_15))
                    {
                        check = true;
                    }
                }


                if (check && dtBankFIK_71.Rows.Count > 0)
                {
                    check = false;
                    if (CreateBankFile_lines(dtBankFIK_71))
                    {
                        check = true;
                    }
                }

                if (check && dtBankFIK_73.Rows.Count > 0)
                {
                    check = false;
                    if (CreateBankFile_lines(dtBankFIK_73))
                    {
                        check = true;
                    }
                }

                if (check && dtBankFIK_75.Rows.Count > 0)
                {
                    check = false;
                    if (CreateBankFile_lines(dtBankFIK_75))
                    {
                        check = true;
                    }
                }





                /* merge files */
                if (check)
                {
                    // Reset so that only a finished merge and delete, or finding nothing to merge,
                    // can set success.
                    check = false;

                    string[] paatstempFileNames;
                    // The output folder text is read again here, as it is later for the .dat name.
                    string sourceFolderName = tbOutPutDir.Text;

                    // Merges only the .tmp files written above, not those already in the folder.
                    paatstempFileNames = Directory.GetFiles(sourceFolderName, "*.tmp").Except(prevTmpFiles).ToArray();

                    // n file for the same day



                    if (paatstempFileNames.Length > 0)
                    {

                        // Numbering starts at 1 on each run. The name holds the active id and
                        // today's date, so runs on the same day for the same id get _1, _2 and so
                        // on.
                        int paatstempFileNamesNumber = 1;
                        // The folder text must end with a path separator, because the name is
                        // joined by plain concatenation. The date part uses the culture's short
                        // date format.
                        _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" +
                            DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + paatstempFileNamesNumber + ".dat";

                        if (File.Exists(_fileName))
                        {
                            // The number goes up until the name is free. For example, if _1 and _2
                            // exist, the file gets _3.
                            while (File.Exists(_fileName))
                            {
                                paatstempFileNamesNumber++;
                                _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" +
                                           DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + paatstempFileNamesNumber + ".dat";
                            }

                        }


                        // The new .tmp paths are passed in the order Directory.GetFiles returned
                        // them, which the library does not guarantee to match the order they were
                        // written.
                        if (merge_files(_fileName, paatstempFileNames))
                        {
                            // Temporary files are deleted only after a successful merge, so a
                            // failed merge leaves them in place.
                            if (delete_files(paatstempFileNames))
                                check = true;
                        }

                    }
                    else
                    {
                        // When there are no temporary files to merge, the run still counts as a
                        // success.
                        check = true;
                    }
                }
            }

            // False tells the caller that some stage failed but not which one.
            return check;
        }
        /// <summary>
        /// Builds an empty schema for a fixed-field record. Every column is a non-null string that
        /// defaults to "", and the column order is the field order.
        /// </summary>
        private static DataTable CreateTableToBEC()
        {
            // Builds 90 string columns and fills no rows.
            DataTable dt = new DataTable();

            /* clear table */
            dt.Clear();

            DataColumn dc;

            // Because of the "" default, a row added without setting a field holds an empty
            // string, so reading it needs no DBNull check.
            dc = new DataColumn("PayType");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            // A longer value assigned to a column with MaxLength set throws, so callers must cut
            // values to these widths first.
            dc.MaxLength = 6;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("FromKonto");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 14;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("MyRef");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("ToKonto");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 14;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("ToCreditorName");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("Frekvens");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AntalGange");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("SlutDato");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 8;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            // Belob and BelobVal hold amounts as text, 12 characters wide.
            dc = new DataColumn("Belob");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 12;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("BetalingsDato");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 8;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("KortRef");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            // The reserve columns are numbered by field position: 12 to 19 come before Kvittering,
            // which is field 20, and 21 to 25 come after it.
            for (int i = 12; i <= 19; i++)
            {
                // Resv12 to Resv19 are eight 35-character reserve columns, which places Kvittering
                // at position 20.
                dc = new DataColumn("Resv" + i);
                dc.DataType = typeof(String);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                dt.Columns.Add(dc);
            }

            dc = new DataColumn("Kvittering");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            // Resv21 to Resv25 fill positions 21 to 25, so Bemrk1 is column 26 and AfsAdr1 column
            // 29.
            for (int i = 21; i <= 25; i++)
            {
                dc = new DataColumn("Resv" + i);
                dc.DataType = typeof(String);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                dt.Columns.Add(dc);
            }

            dc = new DataColumn("Bemrk1");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("Bemrk2");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("Bemrk3");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AfsAdr1");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AfsAdr2");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AfsAdr3");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AfsAdr4");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            // Text1 to Text41 take positions 33 to 73, each 35 wide.
            for (int i = 1; i <= 41; i++)
            {
                dc = new DataColumn("Text" + i);
                dc.DataType = typeof(String);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                dt.Columns.Add(dc);
            }

            // The remaining 17 columns follow in order, from KreditorRef at position 74 to
            // ModtagerFax at 90.
            dc = new DataColumn("KreditorRef");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 25;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("ClearingCykel");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 7;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("EndToEndRef");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("IBAN");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("SWIFT");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 11;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("ClearingsKode");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 34;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("Valuta");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 3;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("BelobVal");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 12;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("KreditorBankNavn");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("KreditorBankAdr1");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("KreditorBankAdr2");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("KreditorBankAdr3");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("OverfoerselsType");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("LeveringsKode");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("OmkostningsKode");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("AdviserModtager");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn("ModtagerFax");
            dc.DataType = typeof(String);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            return dt;
        }

        /// <summary>
        /// True only when both the selection flag and the correctness flag of the row parse as
        /// true. The group scans use it so that a partner line adds its amount only if it would
        /// itself be written.
        /// </summary>
        private static bool IsSelectedAndOk(DataRow _drRow)
        {
            bool bMake = false;
            bool bOk = false;
            bool.TryParse(_drRow["MakeThisCreditorLine"].ToString(), out bMake);
            bool.TryParse(_drRow["MakeCreditorLineIsOk"].ToString(), out bOk);
            return bMake && bOk;
        }
        #endregion Private Methods
    }

}
