/*
 * Turns selected creditor payment rows into record tables for a Danske Bank export and then writes
 * them out as one dated .dat file. CreatePosterToTableDanskeBank walks the input rows and skips
 * any row that is unselected, not validated, or part of a pay_together group that has already been
 * emitted. It reads the creditor's name, address and bank details from the parent row and, by
 * payment form, adds one row to the domestic (CMBO), foreign (CMUO) or FIK 71 giro table. Each
 * filled table goes to CreateBankFile. Then the *.tmp files that are new since a snapshot of the
 * output directory are merged into one file and deleted. CreateTableToBEC separately builds an
 * empty fixed-width column schema for the BEC format.
 */
using System;
using Landaro.Utilities;
using Infragistics.Win;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Functions.LöneFunctions;
using Landaro.Print;
using FastReport;
using Landaro.DAL;


namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        #region local function to Danske-bank account format 
        /// <summary>
        /// Returns true only when every row was built and every file step after that succeeded. Any
        /// exception while building rows shows a message box and returns false without writing
        /// anything. The input table must have the columns read below. It must also take part in a
        /// relation named "Rel_Kreditor_Poster", because GetParentRow throws for an unknown
        /// relation name and that exception is caught here as a failure.
        /// </summary>
        private bool CreatePosterToTableDanskeBank(DataTable _dtCreditorLines)
        {
            // Both counters are raised once for each emitted payment in the domestic and giro
            // branches, with the grouped total where rows are paid together.
            int AntalPoster = 0;
            decimal TotalBelob = 0;
            // Every field a record does not fill gets this empty value, so the columns in the
            // target tables hold "" rather than null for those positions.
            string BlankField = "";
            // Acts as the running success flag. Each file stage sets it to false before it runs
            // and back to true only when that stage succeeds, so one failed stage stops every
            // stage after it.
            bool OkAtSkrive = false;
            // Stays null if an exception happens before the directory snapshot is taken. In that
            // case OkAtSkrive is false, so the merge step that reads the snapshot never runs.
            string[] prevTmpFiles = null;

            // Default decimal separator for amount strings. It is replaced straight away by the
            // user's choice in the combo box.
            string Decimalpointtt = ",";

            // Three separate tables are filled, one per record kind, and each is handed to
            // CreateBankFile on its own. A row only ever goes into the table that matches its
            // payment form.
            DataTable _dtNets_Local = CreateTableToDanskeBank_local_record();
            DataTable _dtNets_udenlandsk = CreateTableToDanskeBank_udenlandsk_record();
            DataTable _dtNets_fik71 = CreateTableToDanskeBank_FIK_71();

            try
            {
                // Value.ToString() throws when the combo box has no value. The catch below then
                // turns that into an error message and a false result.
                Decimalpointtt = cbPrisFilDecimal.Value.ToString();
                // The sender account is built once for the whole export. Each record truncates it
                // to its own width: 18 characters for domestic and FIK rows, 14 for foreign rows.
                string PayFromBankAcount = CreateBankAcount(tbPayFromRegno.Value.ToString(), tbPayFromKonto.Value.ToString());

                // Holds each pay_together key that has already been emitted. A later row with the
                // same key is skipped, because the first row of the group already summed the whole
                // group into its own record.
                List<string> list_payTogether = new List<string>();

                #region Eksport af genbetal Danske bank
                // Rows are handled in table order. For a pay_together group, the first row that
                // passes the checks below becomes the one record for the group; the rest are
                // folded into it.
                foreach (DataRow _rwKreditorLines in _dtCreditorLines.Rows)
                {
                    bool CreatThisLine = false;
                    // TryParse leaves false for DBNull, empty or unparseable text, so only rows
                    // whose value reads as true (case-insensitive) take part.
                    bool.TryParse(_rwKreditorLines["MakeThisCreditorLine"].ToString(), out CreatThisLine);

                    bool MakeCreditorLineIsOk = false;
                    bool.TryParse(_rwKreditorLines["MakeCreditorLineIsOk"].ToString(), out MakeCreditorLineIsOk);
                    int Betalingsform = 0;
                    // A value that can't be parsed gives 0. No branch of the switch matches 0, so
                    // such a row yields no record and is not counted.
                    int.TryParse(_rwKreditorLines["Betalingsform"].ToString(), out Betalingsform);

                    bool isOk_payTogether = true;
                    string _payTogether = "";
                    _payTogether = _rwKreditorLines["pay_together"].ToString();
                    // An empty key means the row stands alone and is never grouped. A non-empty
                    // key is checked against the emitted keys by a linear scan with an exact,
                    // case-sensitive string comparison.
                    if (_payTogether != "")
                    {
                        foreach (string _str in list_payTogether)
                        {
                            if (_payTogether == _str)
                            {
                                isOk_payTogether = false;
                                break;
                            }
                        }
                    }

                    // All three conditions must hold. A row that belongs to an already emitted
                    // group fails the last one, even if it is itself selected and valid.
                    if (CreatThisLine && MakeCreditorLineIsOk && isOk_payTogether)
                    {
                        #region hent kreditorens oplysninger
                        // Returns null when no parent creditor exists. In that case the name stays
                        // at the error text set below and every address and bank field stays
                        // empty, but the payment record is still built.
                        DataRow _rwCreditor = _rwKreditorLines.GetParentRow("Rel_Kreditor_Poster");
                        string AfsModNavn = "Fejl ikke fundet";
                        string AfsModAdr1 = "";
                        string AfsModAdr2 = "";
                        string AfsModPostNrBy = "";
                        string AfsModPostNr = "";
                        string AfsModBy = "";
                        string AfsModBankSWITFT = "";
                        string AfsModBankName = "";
                        string AfsModBankAdresse = "";
                        string AfsModBankAdresse2 = "";
                        string AfsModVortNr = "";

                        if (_rwCreditor != null)
                        {
                            // The untruncated name is kept in this local only to test its length.
                            // The truncated value goes into AfsModNavn further down.
                            string AfsModNavn1 = _rwCreditor["Navn"].ToString();
                            AfsModVortNr = _rwCreditor["VortNr"].ToString();
                            // When the creditor has no own reference number, the name of the
                            // active company is used instead, and then cut to 35 characters.
                            if (AfsModVortNr == "")
                            {
                                AfsModVortNr = GlobalVar.ActiveCompanyName;
                            }
                            AfsModAdr1 = _rwCreditor["Adresse1"].ToString();
                            AfsModAdr2 = _rwCreditor["Adresse2"].ToString();
                            // Postal code and city are joined with one space, so a creditor with
                            // both fields empty yields a single space here.
                            AfsModPostNrBy = _rwCreditor["PostNr"].ToString() + " " + _rwCreditor["Bynavn"].ToString();
                            // Postal code is cut to its first 4 characters for the domestic
                            // record; for example "DK-8000" becomes "DK-8". City is cut to 32
                            // characters.
                            AfsModPostNr = _rwCreditor["PostNr"].ToString().Length > 4 ? _rwCreditor["PostNr"].ToString().Substring(0, 4) : _rwCreditor["PostNr"].ToString();
                            AfsModBy = _rwCreditor["Bynavn"].ToString().Length > 32 ? _rwCreditor["Bynavn"].ToString().Substring(0, 32) : _rwCreditor["Bynavn"].ToString();

                            // If the creditor record has no SWIFT code, the value on the payment
                            // line itself is used.
                            AfsModBankSWITFT = _rwCreditor["BankSWITFT"].ToString();
                            if (AfsModBankSWITFT == "")
                            {
                                AfsModBankSWITFT = _rwKreditorLines["BankSWITFT"].ToString();
                            }

                            // If the creditor record has no bank name, the payment line's own bank
                            // name is used, the same way as for the SWIFT code.
                            AfsModBankName = _rwCreditor["BankNavn"].ToString();
                            if (AfsModBankName == "")
                            {
                                AfsModBankName = _rwKreditorLines["BankNavn"].ToString();
                            }

                            AfsModBankAdresse = _rwCreditor["BankAdr1"].ToString();
                            AfsModBankAdresse2 = _rwCreditor["BankAdr2"].ToString();

                            if (AfsModNavn1.Length > 20)
                            {
                                _rwCreditor["Navn"].ToString().Substring(0, 20);
                            }
                            else
                            {
                                _rwCreditor["Navn"].ToString();
                            }

                            if (AfsModVortNr.Length > 35)
                            {
                                AfsModVortNr = AfsModVortNr.Substring(0, 35);
                            }


                            // The receiver name is limited to 32 characters; a 40-character name
                            // keeps only its first 32.
                            if (AfsModNavn1.Length > 32)
                            {
                                AfsModNavn = _rwCreditor["Navn"].ToString().Substring(0, 32);
                            }
                            else
                            {
                                AfsModNavn = _rwCreditor["Navn"].ToString();
                            }

                            // Both address lines and the joined postal code and city are limited
                            // to 32 characters, the same width as the name.
                            if (AfsModAdr1.Length > 32)
                            {
                                AfsModAdr1 = AfsModAdr1.Substring(0, 32);
                            }

                            if (AfsModAdr2.Length > 32)
                            {
                                AfsModAdr2 = AfsModAdr2.Substring(0, 32);
                            }

                            if (AfsModPostNrBy.Length > 32)
                            {
                                AfsModPostNrBy = AfsModPostNrBy.Substring(0, 32);
                            }

                            // A SWIFT/BIC code is 8 or 11 characters long, so anything past 11 is
                            // cut off.
                            if (AfsModBankSWITFT.Length > 11)
                            {
                                AfsModBankSWITFT = AfsModBankSWITFT.Substring(0, 11);
                            }


                            // The bank name chosen above is only cut to 35 characters, so the
                            // payment-line fallback chosen at line 110 survives this step.
                            if (AfsModBankName.Length > 35)
                            {
                                AfsModBankName = AfsModBankName.Substring(0, 35);
                            }

                            // Bank address lines are read again from the creditor row and limited
                            // to 35 characters. Unlike the SWIFT code and bank name, they have no
                            // fallback to the payment line.
                            if (AfsModBankAdresse.Length > 35)
                            {
                                AfsModBankAdresse = _rwCreditor["BankAdr1"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                AfsModBankAdresse = _rwCreditor["BankAdr1"].ToString();
                            }
                            if (AfsModBankAdresse2.Length > 35)
                            {
                                AfsModBankAdresse2 = _rwCreditor["BankAdr2"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                AfsModBankAdresse2 = _rwCreditor["BankAdr2"].ToString();
                            }


                        }

                        #endregion
                        #region Værdi data
                        // If PayDate can't be parsed with the current culture, for instance when
                        // it is DBNull or empty, today's date is used as the payment date.
                        DateTime _PayDate = DateTime.Today;
                        if (!DateTime.TryParse(_rwKreditorLines["PayDate"].ToString(), out _PayDate))
                        {
                            _PayDate = DateTime.Today;
                        }
                        string _Valuta = _rwKreditorLines["Valuta"].ToString();
                        decimal _PayBelobVAL = 0; ;
                        // An unparseable or empty amount becomes 0, and a record is still written
                        // for it.
                        decimal.TryParse(_rwKreditorLines["PayBelobVAL"].ToString(), out _PayBelobVAL);
                        // In the "###0.00" pattern the period stands for the current culture's
                        // decimal separator. The result always has at least one integer digit and
                        // exactly two decimals: 1234.5 gives "1234.50" and 0 gives "0.00" under a
                        // period culture. The Replace calls below only change anything when that
                        // separator is a period.
                        string _PayBelobVAL_1 = _PayBelobVAL.ToString("###0.00");



                        string PayToBankAcount = "";
                        #endregion
                        #region Hent foskellige oplysninger
                        DataRow _LinesRow;
                        int idLine = 0;
                        // The payment text is the line's own PayText, or the creditor's voucher
                        // number when PayText is empty. Grouped rows append their voucher numbers
                        // to it later.
                        string BetalingsTekst = _rwKreditorLines["PayText"].ToString() != "" ? _rwKreditorLines["PayText"].ToString() : _rwKreditorLines["KreBilagsNr"].ToString();
                        #endregion

                        // Form 1 builds a domestic record, form 2 a foreign IBAN record and form 3
                        // a giro record. Any other value produces nothing.
                        switch (Betalingsform)
                        {
                            case 1: // Dansk bankkonto
                                // The amount string for a single row is adjusted here, before any
                                // grouping. Grouped rows rebuild it after summing.
                                if (Decimalpointtt != ".")
                                {
                                    _PayBelobVAL_1 = _PayBelobVAL_1.Replace(".", Decimalpointtt);
                                }
                                PayToBankAcount = CreateBankAcount(_rwKreditorLines["BankRegNr"].ToString(), _rwKreditorLines["BankKontoNr"].ToString());
                                string PayToBankKontoRegNr = _rwKreditorLines["BankRegNr"].ToString().PadLeft(4, '0');
                                string PayToBankKontoNr = _rwKreditorLines["BankKontoNr"].ToString().PadLeft(10, '0');

                                // The current row's id is used to leave the row itself out of the
                                // group sum. The test compares the parsed id's text with each
                                // other row's id text.
                                int.TryParse(_rwKreditorLines["id"].ToString(), out idLine);
                                // Grouping adds the amount and voucher number of every other row
                                // with the same key, whatever that row's own selection flags are.
                                // For example, row 5 (100.00, voucher 11) and row 7 (50.00,
                                // voucher 12) with key "A" give one record of 150.00 with text
                                // "11/12" when PayText is empty. Row 7 is then skipped when the
                                // loop reaches it.
                                if (_payTogether != "")
                                {
                                    // The key is recorded before summing so that every later row
                                    // with this key fails the group check in the outer loop.
                                    list_payTogether.Add(_payTogether);
                                    foreach (DataRow _rwKreditorLines2 in _dtCreditorLines.Rows)
                                    {
                                        if (_rwKreditorLines2["pay_together"].ToString() == _payTogether && idLine.ToString() != _rwKreditorLines2["id"].ToString())
                                        {
                                            decimal _csell = 0;
                                            decimal.TryParse(_rwKreditorLines2["PayBelobVAL"].ToString(), out _csell);
                                            _PayBelobVAL += _csell;
                                            if (BetalingsTekst == "")
                                            {
                                                BetalingsTekst = _rwKreditorLines2["KreBilagsNr"].ToString();
                                            }
                                            else
                                            {
                                                BetalingsTekst = BetalingsTekst + "/" + _rwKreditorLines2["KreBilagsNr"].ToString();
                                            }
                                        }
                                    }

                                    _PayBelobVAL_1 = _PayBelobVAL.ToString("###0.00");
                                    // The amount string is reformatted here for grouped
                                    // lines. A single line was reformatted at the start of this case.
                                    if (Decimalpointtt != ".")
                                    {
                                        _PayBelobVAL_1 = _PayBelobVAL_1.Replace(".", Decimalpointtt);
                                    }
                                }

                                // The counters take the grouped total when the row was grouped, so
                                // a group counts as one payment.
                                AntalPoster++;
                                TotalBelob += _PayBelobVAL;

                                #region Pos. 1-11 fil header
                                // One domestic record per payment; every field from Felt1 to
                                // Felt84 is set explicitly.
                                _LinesRow = _dtNets_Local.NewRow();

                                // Record type code for a domestic transfer. The FIK 71 records
                                // below use the same code and set their own fields on top of it.
                                _LinesRow["Felt1"] = "CMBO";                                                                     //1
                                _LinesRow["Felt2"] = PayFromBankAcount.Length > 18 ? PayFromBankAcount.Substring(0, 18) : PayFromBankAcount;                       //2
                                // The receiver account string is cut to 18 characters, the same
                                // width as the sender account.
                                _LinesRow["Felt3"] = PayToBankAcount.Length > 18 ? PayToBankAcount.Substring(0, 18) : PayToBankAcount;                             //3
                                _LinesRow["Felt4"] = _PayBelobVAL_1;                                            //4
                                // The date is written as two-digit day, two-digit month, then the
                                // year's digits. Day 5 of month 3 gives "0503" followed by the
                                // year.
                                _LinesRow["Felt5"] = (_PayDate.Day <= 9 ? "0" + _PayDate.Day.ToString() : _PayDate.Day.ToString()) + (_PayDate.Month <= 9 ? "0" + _PayDate.Month.ToString() : _PayDate.Month.ToString()) + _PayDate.Year.ToString();                                                                               //5
                                // The currency code is padded on the right to 3 characters, so
                                // "DK" becomes "DK ". A longer value is not cut here.
                                _LinesRow["Felt6"] = _Valuta.PadRight(3, ' ');                                                            //6
                                // Fixed flag value "N". Field 13 below is set to the same fixed
                                // "N".
                                _LinesRow["Felt7"] = "N";                                                                        //7
                                _LinesRow["Felt8"] = BlankField;   //AdviserModtager                                                                            //8
                                _LinesRow["Felt9"] = BlankField; //ModtagerFax                                                                              //9
                                _LinesRow["Felt10"] = BlankField;  //ModtagerKontakt - xml                                                                     //10
                                _LinesRow["Felt11"] = BlankField;  //AdviserEmailModtager - xml                                                                //11
                                _LinesRow["Felt12"] = BlankField;  //AdviserSMSModtager - xml                                                                  //12
                                _LinesRow["Felt13"] = "N";         //Kvitteringskrav                                                                       //13
                                _LinesRow["Felt14"] = BlankField;  //ModtagerLandekodeStørrelse - xml                                                          //14
                                _LinesRow["Felt15"] = BlankField;  //ModtagerLand - xml                                                                        //15
                                _LinesRow["Felt16"] = BlankField;  //ModtagerLandekode - xml                                                                   //16
                                _LinesRow["Felt17"] = BlankField;  //BankLandekodeStørrelse - xml                                                              //17
                                _LinesRow["Felt18"] = BlankField;  //BankLand - xml                                                                            //18
                                _LinesRow["Felt19"] = BlankField;  //BankLandekode - xml                                                                       //19
                                // The short payment text is limited to 20 characters, so a long
                                // joined voucher list from a group is cut at that point.
                                _LinesRow["Felt20"] = BetalingsTekst.Length > 20 ? BetalingsTekst.Substring(0, 20) : BetalingsTekst;  //KortTekst                                                                              //20
                                _LinesRow["Felt21"] = BlankField;  //Afsenderkonto SWIFT - xml                                                                 //21
                                _LinesRow["Felt22"] = BlankField;  //Afsenderkonto IBAN - xml                                                                  //22
                                _LinesRow["Felt23"] = BlankField;  //Modtagerkonto SWIFT  - xml //27F4x11c                                                     //23
                                _LinesRow["Felt24"] = BlankField;  //Modtagerkonto IBAN - xml //195F25X35c                                                      //24
                                _LinesRow["Felt25"] = BlankField;  //Betaling til udlandet - xml                                                               //25
                                _LinesRow["Felt26"] = BlankField;  //Omkostningskode - xml                                                                   //26
                                _LinesRow["Felt27"] = BlankField;  //Leveringskode - xml                                                                     //27

                                _LinesRow["Felt28"] = BlankField;  //DatabehandlerRefisesnummer - xml                                                           //28
                                _LinesRow["Felt29"] = BlankField;  //DatabehandlerRefNr - xml                                                                 //29
                                _LinesRow["Felt30"] = BlankField;  //DebiPosteringsreference - xml                                                            //30
                                _LinesRow["Felt31"] = BlankField;  //BetalingsIdentifikator - xml                                                             //31
                                _LinesRow["Felt32"] = BlankField;  //FutureUse1 - xml                                                                        //32
                                _LinesRow["Felt33"] = BlankField;  //FastFutureUser1 - xml                                                                    //33
                                _LinesRow["Felt34"] = BlankField;  //PartnerId  - xml                                                                        //34
                                _LinesRow["Felt35"] = BlankField;  //PartnerGr - xml                                                                         //35
                                _LinesRow["Felt36"] = BlankField;  //ClearingcyklePartner - xml                                                               //36
                                _LinesRow["Felt37"] = BlankField;  //PartnerName - xml                                                                       //37
                                _LinesRow["Felt38"] = BlankField;  //PartnerExtra - xml                                                                      //38
                                _LinesRow["Felt39"] = BlankField;  //PartnerCountry - xml                                                                    //39
                                _LinesRow["Felt40"] = BlankField;  //PartnerKontoID  - xml                                                                    //40
                                _LinesRow["Felt41"] = BlankField;  //PartnerFutureUse - xml                                                                   //41
                                _LinesRow["Felt42"] = BlankField;  //FastFutureUser2 - xml                                                                    //42
                                _LinesRow["Felt43"] = BlankField;  //EndToEndidentifikation - xml                                                             //43

                                _LinesRow["Felt44"] = BlankField;  //BankContryCode - xml                                                                    //44
                                _LinesRow["Felt45"] = BlankField;  //PartnerIdDef - xml                                                                      //45
                                _LinesRow["Felt46"] = BlankField;  //PartnerSpcInd - xml                                                                      //46
                                _LinesRow["Felt47"] = BlankField;  //PartnerSpcIndFuture - xml                                                               //47
                                _LinesRow["Felt48"] = BlankField;  //PartnerAmountToBase - xml                                                              //48
                                _LinesRow["Felt49"] = BlankField;  //PartnerAmountToPayment- xml                                                            //49
                                _LinesRow["Felt50"] = BlankField;  //PartnerAmountToBaseValuta - xml                                                        //50
                                _LinesRow["Felt51"] = BlankField;  //RealPartnerSWIFT - xml                                                                  //51
                                _LinesRow["Felt52"] = BlankField;  //FastFutureUser3 - xml                                                                    //52
                                _LinesRow["Felt53"] = BlankField;  //DatabehandlerRefKonto - xml                                                              //53
                                _LinesRow["Felt54"] = BlankField;  //NA - xml                                                                                //54
                                _LinesRow["Felt55"] = BlankField;  //NormalizedBetalingsReference  - xml                                                      //55
                                _LinesRow["Felt56"] = BlankField;  //NA - xml                                                                                //56
                                _LinesRow["Felt57"] = BlankField;  //DebitorIDKundeno - xml                                                                   //57
                                _LinesRow["Felt58"] = BlankField;  //DebitorMobilBetaling - xml                                                               //58
                                _LinesRow["Felt59"] = BlankField;  //PartnerAlternativeName - xml                                                           //59
                                _LinesRow["Felt60"] = BlankField;  //PartnerCountryCode - xml                                                                //60
                                _LinesRow["Felt61"] = BlankField;  //PartnerMobil - xml                                                                      //61
                                _LinesRow["Felt62"] = BlankField;  //ValutaModtagerkontoSWIFT - xml                                                           //62

                                _LinesRow["Felt63"] = BlankField;  //Afsendserklæring - xml                                                                    //63
                                _LinesRow["Felt64"] = BlankField;  //Betalingstype - xml                                                                      //64
                                _LinesRow["Felt65"] = BlankField;  //BetalingPaFremmedValuta - xml                                                           //65
                                _LinesRow["Felt66"] = BlankField;  //NA - xml                                                                                //66
                                _LinesRow["Felt67"] = BlankField;  //NA - xml                                                                                //67
                                // Receiver name, address lines, 4-character postal code and
                                // 32-character city come from the creditor lookup above. They are
                                // all empty, apart from the error name, when no parent row was
                                // found.
                                _LinesRow["Felt68"] = AfsModNavn; //ModtagerNavn                                                          //68
                                _LinesRow["Felt69"] = AfsModAdr1;  //ModtagerAdr1                                                                          //69
                                _LinesRow["Felt70"] = AfsModAdr2;  //ModtagerAdr2                                                                            //70
                                _LinesRow["Felt71"] = AfsModPostNr;  //ModtagerPostNr                                                                         //71
                                _LinesRow["Felt72"] = AfsModBy;  //ModtagerBy                                                                            //72
                                _LinesRow["Felt73"] = BlankField; //NA - xml                                                                              //73
                                _LinesRow["Felt74"] = BlankField; //NA - xml                                                                              //74
                                _LinesRow["Felt75"] = BlankField; //NA - xml                                                                              //75
                                _LinesRow["Felt76"] = BlankField; //NA - xml                                                                              //76
                                _LinesRow["Felt77"] = BlankField; //NA - xml                                                                              //77
                                _LinesRow["Felt78"] = BlankField; //NA - xml                                                                              //78
                                _LinesRow["Felt79"] = BlankField; //NA - xml                                                                              //79
                                _LinesRow["Felt80"] = BlankField; //NA - xml                                                                              //80
                                _LinesRow["Felt81"] = BlankField; //NA - xml                                                                             //81
                                _LinesRow["Felt82"] = BlankField; //NA - xml                                                                             //82
                                _LinesRow["Felt83"] = BlankField; //NA - xml                                                                             //83
                                _LinesRow["Felt84"] = BlankField; //NA - xml                                                                             //84

                                // The row is only added after every field is set. An exception
                                // part way through leaves it out of the table and makes the whole
                                // method return false.
                                _dtNets_Local.Rows.Add(_LinesRow);
                                #endregion
                                break;
                            case 2:
                                #region behandling af Udenlandske konti

                                // The amount is rebuilt from the decimal value and the decimal
                                // point is set for the single-row case. The grouped path below
                                // rebuilds it again after summing.
                                _PayBelobVAL_1 = _PayBelobVAL.ToString("###0.00");
                                if (Decimalpointtt != ".")
                                {
                                    _PayBelobVAL_1 = _PayBelobVAL_1.Replace(".", Decimalpointtt);
                                }

                                // Foreign payments use the line's IBAN as the receiver account,
                                // cut to 35 characters in the record.
                                PayToBankAcount = _rwKreditorLines["BankIBAN"].ToString();

                                // Grouping works exactly as in the domestic branch: the key is
                                // recorded, and the amounts and voucher numbers of the other rows
                                // with the same key are folded into this record.
                                int.TryParse(_rwKreditorLines["id"].ToString(), out idLine);
                                if (_payTogether != "")
                                {
                                    list_payTogether.Add(_payTogether);
                                    foreach (DataRow _rwKreditorLines2 in _dtCreditorLines.Rows)
                                    {
                                        if (_rwKreditorLines2["pay_together"].ToString() == _payTogether && idLine.ToString() != _rwKreditorLines2["id"].ToString())
                                        {
                                            decimal _csell = 0;
                                            decimal.TryParse(_rwKreditorLines2["PayBelobVAL"].ToString(), out _csell);
                                            _PayBelobVAL += _csell;
                                            if (BetalingsTekst == "")
                                            {
                                                BetalingsTekst = _rwKreditorLines2["KreBilagsNr"].ToString();
                                            }
                                            else
                                            {
                                                BetalingsTekst = BetalingsTekst + "/" + _rwKreditorLines2["KreBilagsNr"].ToString();
                                            }
                                        }
                                    }


                                    // After summing, a configured separator other than comma
                                    // replaces any commas, while a configured comma replaces any
                                    // periods.
                                    _PayBelobVAL_1 = _PayBelobVAL.ToString("###0.00");
                                    if (Decimalpointtt != ",")
                                    {
                                        _PayBelobVAL_1 = _PayBelobVAL_1.Replace(",", Decimalpointtt);
                                    }
                                    else
                                    {
                                        _PayBelobVAL_1 = _PayBelobVAL_1.Replace(".", Decimalpointtt);
                                    }
                                    // In the grouped path the amount is also left-padded with
                                    // zeros to 14 characters, so "150.00" becomes
                                    // "00000000150.00".
                                    _PayBelobVAL_1 = _PayBelobVAL_1.PadLeft(14, '0');
                                }
                                _LinesRow = _dtNets_udenlandsk.NewRow();

                                // Record type code for a foreign transfer; this table has 58
                                // fields, Felt1 to Felt58.
                                _LinesRow["Felt1"] = "CMUO";    //
                                // The sender account is cut to 14 characters here, narrower than
                                // the 18 used in domestic and FIK records.
                                _LinesRow["Felt2"] = PayFromBankAcount.Length > 14 ? PayFromBankAcount.Substring(0, 14) : PayFromBankAcount;
                                _LinesRow["Felt3"] = PayToBankAcount.Length > 35 ? PayToBankAcount.Substring(0, 35) : PayToBankAcount;
                                _LinesRow["Felt4"] = _Valuta;  //Valuta
                                _LinesRow["Felt5"] = _PayBelobVAL_1;     //
                                _LinesRow["Felt6"] = BlankField;
                                // Same day-month-year layout as the domestic record.
                                _LinesRow["Felt7"] = (_PayDate.Day <= 9 ? "0" + _PayDate.Day.ToString() : _PayDate.Day.ToString()) + (_PayDate.Month <= 9 ? "0" + _PayDate.Month.ToString() : _PayDate.Month.ToString()) + _PayDate.Year.ToString();
                                // Fixed payment type "1". Field 17 below carries a fixed
                                // transaction code "1" as well.
                                _LinesRow["Felt8"] = "1";  //Betalingstype
                                _LinesRow["Felt9"] = AfsModNavn;  //Modtagernavn
                                _LinesRow["Felt10"] = AfsModAdr1;  //modtageradr1
                                _LinesRow["Felt11"] = AfsModAdr2; //modtagerAdr2
                                // The foreign record takes the joined postal code and city (up to
                                // 32 characters) in one field, not the split 4-character postal
                                // code and city used in domestic records.
                                _LinesRow["Felt12"] = AfsModPostNrBy;  //modtager by og landekode
                                _LinesRow["Felt13"] = AfsModBankName;  //bank navn
                                _LinesRow["Felt14"] = AfsModBankAdresse;  //bank adresse 1
                                _LinesRow["Felt15"] = AfsModBankAdresse2;  //bank adresse 2 eller by
                                _LinesRow["Felt16"] = BlankField;
                                _LinesRow["Felt17"] = "1";  //forretningstransaktionskode
                                _LinesRow["Felt18"] = BlankField;
                                _LinesRow["Felt19"] = BlankField;
                                _LinesRow["Felt20"] = BlankField;
                                _LinesRow["Felt21"] = BlankField;
                                _LinesRow["Felt22"] = BlankField;
                                _LinesRow["Felt23"] = BlankField;
                                _LinesRow["Felt24"] = BlankField;
                                _LinesRow["Felt25"] = BlankField;
                                _LinesRow["Felt26"] = BlankField;
                                _LinesRow["Felt27"] = BlankField;
                                _LinesRow["Felt28"] = BlankField;
                                _LinesRow["Felt29"] = BlankField;
                                _LinesRow["Felt30"] = BlankField;
                                _LinesRow["Felt31"] = BlankField;
                                _LinesRow["Felt32"] = BlankField;
                                _LinesRow["Felt33"] = BlankField;
                                _LinesRow["Felt34"] = BlankField;
                                _LinesRow["Felt35"] = BlankField;
                                _LinesRow["Felt36"] = BlankField;
                                _LinesRow["Felt37"] = BlankField;
                                _LinesRow["Felt38"] = BlankField;
                                // The foreign payment text allows 35 characters, against 20 in
                                // domestic and FIK records.
                                _LinesRow["Felt39"] = BetalingsTekst.Length > 35 ? BetalingsTekst.Substring(0, 35) : BetalingsTekst;  //Tekst
                                _LinesRow["Felt40"] = BlankField;
                                _LinesRow["Felt41"] = BlankField;
                                _LinesRow["Felt42"] = BlankField;
                                _LinesRow["Felt43"] = BlankField;
                                _LinesRow["Felt44"] = BlankField;
                                _LinesRow["Felt45"] = BlankField;
                                _LinesRow["Felt46"] = BlankField;
                                _LinesRow["Felt47"] = BlankField;
                                _LinesRow["Felt48"] = BlankField;
                                _LinesRow["Felt49"] = BlankField;
                                _LinesRow["Felt50"] = BlankField;
                                // The SWIFT code, at most 11 characters, goes here; it comes from
                                // the creditor or from the payment line.
                                _LinesRow["Felt51"] = AfsModBankSWITFT;
                                _LinesRow["Felt52"] = BlankField;
                                _LinesRow["Felt53"] = BlankField;
                                _LinesRow["Felt54"] = BlankField;
                                _LinesRow["Felt55"] = BlankField;
                                _LinesRow["Felt56"] = BlankField;
                                _LinesRow["Felt57"] = BlankField;
                                _LinesRow["Felt58"] = BlankField;

                                _dtNets_udenlandsk.Rows.Add(_LinesRow);
                                break;
                                #endregion
                            case 3:
                                #region Giro betalinger
                                // The amount string is built without grouping. Giro rows never add
                                // their key to list_payTogether, so rows with the same key are
                                // each emitted on their own.
                                _PayBelobVAL_1 = _PayBelobVAL.ToString("###0.00");
                                if (Decimalpointtt != ".")
                                {
                                    _PayBelobVAL_1 = _PayBelobVAL_1.Replace(".", Decimalpointtt);
                                }

                                int BankOcrArtId = -1;
                                // TryParse writes 0 when the value can't be parsed, overwriting
                                // the initial -1, so such rows fall into case 0.
                                int.TryParse(_rwKreditorLines["BankOcrArtId"].ToString(), out BankOcrArtId);

                                string _fik;
                                switch (BankOcrArtId)
                                {
                                    case 0:
                                        break;
                                    // Only FIK 71 builds a record, and it goes into its own table.
                                    case 1:
                                        #region Betaling med FIK 71

                                        // The payment ID is cut to its first 15 characters or
                                        // left-padded with zeros to 15; "12345" becomes
                                        // "000000000012345".
                                        _fik = _rwKreditorLines["FIK_ID"].ToString().Length > 15 ? _rwKreditorLines["FIK_ID"].ToString().Substring(0, 15) : _rwKreditorLines["FIK_ID"].ToString().PadLeft(15, '0');

                                        PayToBankAcount = _rwKreditorLines["BankCreditorNoOCR"].ToString();
                                        // The creditor number is fixed at 8 characters: cut when
                                        // longer, zero-padded when shorter, so "1234" becomes
                                        // "00001234".
                                        PayToBankAcount = PayToBankAcount.Length > 8 ? PayToBankAcount.Substring(0, 8) : PayToBankAcount.PadLeft(8, '0');

                                        #region Creat linie

                                        _LinesRow = _dtNets_fik71.NewRow();

                                        _LinesRow["Felt1"] = "CMBO";                                                                     //1
                                        _LinesRow["Felt2"] = PayFromBankAcount.Length > 18 ? PayFromBankAcount.Substring(0, 18) : PayFromBankAcount;                       //2
                                        // The receiver field is "IK" followed by the 8-character
                                        // creditor number, for example "IK00001234".
                                        _LinesRow["Felt3"] = "IK" + PayToBankAcount;                                                             //3
                                        _LinesRow["Felt4"] = _PayBelobVAL_1;                                            //4
                                        _LinesRow["Felt5"] = (_PayDate.Day <= 9 ? "0" + _PayDate.Day.ToString() : _PayDate.Day.ToString()) + (_PayDate.Month <= 9 ? "0" + _PayDate.Month.ToString() : _PayDate.Month.ToString()) + _PayDate.Year.ToString();                                                                               //5
                                        _LinesRow["Felt6"] = _Valuta.PadRight(3, ' ');                                                            //6
                                        _LinesRow["Felt7"] = "N";                                                                        //7
                                        _LinesRow["Felt8"] = BlankField;   //AdviserModtager                                                                            //8
                                        _LinesRow["Felt9"] = BlankField; //ModtagerFax                                                                              //9
                                        _LinesRow["Felt10"] = BlankField;  //ModtagerKontakt - xml                                                                     //10
                                        _LinesRow["Felt11"] = BlankField;  //AdviserEmailModtager - xml                                                                //11
                                        _LinesRow["Felt12"] = BlankField;  //AdviserSMSModtager - xml                                                                  //12
                                        _LinesRow["Felt13"] = "N";         //Kvitteringskrav                                                                       //13
                                        _LinesRow["Felt14"] = BlankField;  //ModtagerLandekodeStørrelse - xml                                                          //14
                                        _LinesRow["Felt15"] = BlankField;  //ModtagerLand - xml                                                                        //15
                                        _LinesRow["Felt16"] = BlankField;  //ModtagerLandekode - xml                                                                   //16
                                        _LinesRow["Felt17"] = BlankField;  //BankLandekodeStørrelse - xml                                                              //17
                                        _LinesRow["Felt18"] = BlankField;  //BankLand - xml                                                                            //18
                                        _LinesRow["Felt19"] = BlankField;  //BankLandekode - xml                                                                       //19
                                        _LinesRow["Felt20"] = BetalingsTekst.Length > 20 ? BetalingsTekst.Substring(0, 20) : BetalingsTekst;  //BetalingsTekst                                                                              //20
                                        _LinesRow["Felt21"] = BlankField;  //Afsenderkonto SWIFT - xml                                                                 //21
                                        _LinesRow["Felt22"] = BlankField;  //Afsenderkonto IBAN - xml                                                                  //22
                                        // Card type code written into the FIK record for this
                                        // branch.
                                        _LinesRow["Felt23"] = "71";  //70;60;14                                                                  //23
                                        _LinesRow["Felt24"] = _fik.PadLeft(15, '0');  //71-8nn nnnn nnnn nnn                                                      //24

                                        _dtNets_fik71.Rows.Add(_LinesRow);
                                        #endregion

                                        #endregion
                                        break;
                                    case 2:
                                        #region Betaling med FIK 73
                                        #endregion
                                        break;
                                    case 3:
                                        #region Betaling med FIK 75
                                        #endregion
                                        break;
                                    default:
                                        break;
                                }

                                // The counters are raised for every giro row, whichever OCR kind
                                // it has.
                                AntalPoster++;
                                TotalBelob += _PayBelobVAL;



                                break;
                                #endregion
                        }

                    }
                }
                #endregion
                // AcceptChanges marks every added row as Unchanged. The tables are only read from
                // here on.
                _dtNets_Local.AcceptChanges();
                _dtNets_udenlandsk.AcceptChanges();
                _dtNets_fik71.AcceptChanges();
                // The snapshot of existing *.tmp files is taken before any file is written, so
                // that only files created by this run are merged later. It throws if the output
                // directory does not exist, and that exception is reported by the catch as a
                // failure.
                prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");

                OkAtSkrive = true;
            }
            catch (Exception e)
            {
                // The exception's message is shown after the "Fejl: " prefix, and nothing is
                // written to disk.
                LandaroMessageBox.Show("Fejl: " + e.Message);
                OkAtSkrive = false;
            }
            if (OkAtSkrive)
            {
                OkAtSkrive = false;
                // The domestic table is always passed to CreateBankFile, even when it has no rows.
                // The foreign and FIK tables are passed only when they hold rows.
                if (CreateBankFile(_dtNets_Local))
                {
                    OkAtSkrive = true;
                }
                // Runs only if the previous stage succeeded, because the flag was left false on
                // any failure.
                if (OkAtSkrive && _dtNets_udenlandsk.Rows.Count > 0)
                {
                    OkAtSkrive = false;
                    if (CreateBankFile(_dtNets_udenlandsk))
                    {
                        OkAtSkrive = true;
                    }
                }
                if (OkAtSkrive && _dtNets_fik71.Rows.Count > 0)
                {
                    OkAtSkrive = false;
                    if (CreateBankFile(_dtNets_fik71))
                    {
                        OkAtSkrive = true;
                    }
                }

                if (OkAtSkrive)
                {
                    OkAtSkrive = false;
                    // The merge takes only the *.tmp files written in this run, not the ones that
                    // were in the output directory before.
                    string[] files = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray();
                    // When no new *.tmp files appeared, the run counts as a success and no .dat
                    // file is created.
                    if (files.Length != 0)
                    {
                        int deb = 1;
                        // The output directory text is joined directly to the name with no
                        // separator added, so it must already end with one. The counter starts at
                        // 1 and goes up until the name is free: if "_1.dat" and "_2.dat" exist,
                        // "_3.dat" is used. Slashes in the short date are turned into dashes
                        // because they can't appear in a file name.
                        _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + deb.ToString() + ".dat";
                        if (File.Exists(_fileName))
                        {
                            while (File.Exists(_fileName))
                            {
                                deb++;
                                _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + deb.ToString() + ".dat";
                            }
                        }
                        // The new files are merged into the .dat file first and deleted only after
                        // that. If the merge fails, the temporary files stay on disk and the
                        // result is false.
                        if (merge_files(_fileName, files))
                        {
                            if (delete_files(files))
                            {
                                OkAtSkrive = true;
                            }
                        }
                    }
                    else
                    {
                        OkAtSkrive = true;
                    }
                }

            }
            // True means every table was written and, when temporary files appeared, they were
            // merged and removed.
            return OkAtSkrive;
        }
        #endregion
        #region local function to BEC format
        /// <summary>
        /// Builds an empty table with 90 string columns. Every column is non-null, defaults to ""
        /// and has a maximum length, and the column order is the field order of the BEC record.
        /// Assigning a longer string to a column throws, so callers must truncate values to these
        /// widths first.
        /// </summary>
        static DataTable CreateTableToBEC()
        {
            DataTable _dtNets = new DataTable();
            _dtNets.Clear();
            DataColumn dc = new DataColumn("PayType");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 6;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("FromKonto");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 14;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("MyRef");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("ToKonto");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 14;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("ToCreditorName");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("Frekvens");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("AntalGange");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("SlutDato");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 8;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("Belob");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 12;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //pos 10
            dc = new DataColumn("BetalingsDato");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 8;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("KortRef");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            // Eight reserved columns, Resv12 to Resv19, 35 characters each, fill positions 12 to
            // 19 so that Kvittering lands at position 20.
            for (int i = 12; i <= 19; i++)
            {
                dc = new DataColumn("Resv" + i.ToString());
                dc.DataType = typeof(string);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                _dtNets.Columns.Add(dc);

            }

            // One-character receipt flag.
            dc = new DataColumn("Kvittering");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //pos 21 - pos 25
            for (int i = 21; i <= 25; i++)
            {
                dc = new DataColumn("Resv" + i.ToString());
                dc.DataType = typeof(string);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                _dtNets.Columns.Add(dc);

            }

            dc = new DataColumn("Bemrk1");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("Bemrk2");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("Bemrk3");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 29 og 30
            dc = new DataColumn("AfsAdr1");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("AfsAdr2");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 31
            dc = new DataColumn("AfsAdr3");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 32
            dc = new DataColumn("AfsAdr4");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            // Adds 41 text columns, Text1 to Text41, each 35 characters wide.
            for (int i = 1; i <= 41; i++)
            {
                dc = new DataColumn("Text" + i.ToString());
                dc.DataType = typeof(string);
                dc.AllowDBNull = false;
                dc.MaxLength = 35;
                dc.DefaultValue = "";
                _dtNets.Columns.Add(dc);

            }
            // Creditor reference, up to 25 characters.
            dc = new DataColumn("KreditorRef");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 25;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("ClearingCykel");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 7;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("EndToEndRef");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            // IBAN is given 35 characters, the same width the Danske Bank foreign record allows
            // for the receiver account.
            dc = new DataColumn("IBAN");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            // SWIFT has the same 11-character limit that the Danske Bank export applies when it
            // truncates the code.
            dc = new DataColumn("SWIFT");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 11;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("ClearingsKode");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 34;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 41
            dc = new DataColumn("Valuta");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 3;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            // The foreign-currency amount is stored as text of at most 12 characters, like Belob.
            dc = new DataColumn("BelobVal");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 12;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("KreditorBankNavn");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("KreditorBankAdr1");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 45
            dc = new DataColumn("KreditorBankAdr2");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 46
            dc = new DataColumn("KreditorBankAdr3");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 35;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 47
            dc = new DataColumn("OverfoerselsType");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 2;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 48
            dc = new DataColumn("LeveringsKode");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            //Pos 49
            dc = new DataColumn("OmkostningsKode");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("AdviserModtager");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 1;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);

            dc = new DataColumn("ModtagerFax");
            dc.DataType = typeof(string);
            dc.AllowDBNull = false;
            dc.MaxLength = 20;
            dc.DefaultValue = "";
            _dtNets.Columns.Add(dc);


            // The table is returned with no rows; the caller fills it.
            return _dtNets;
        }
        #endregion
    }
}
