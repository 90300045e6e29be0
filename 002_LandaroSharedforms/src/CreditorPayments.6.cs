using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Shared_forms {
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Builds BEC payment rows from the selected creditor lines and writes them out. Domestic
        /// transfers and payment slips go into the ERH356 table, IBAN transfers into a separate
        /// ERH400 table. Each table is passed to CreateBankFile, then every .tmp file in the output
        /// folder is merged into one numbered .dat file. Returns false if building rows, writing
        /// either table, merging or deleting fails.
        /// </summary>
        private Boolean CreatePosterToTableBEC(DataTable _dtCreditorLines)
        {
            Boolean Ok = false;

            DataTable dtPostsBets = CreateTableToBEC_ERH356();
            DataTable dtPostRows = CreateTableToBEC_ERH400(); // Udland

            try
            {
                string FromKonto = this.CreateBankAcount(this.tbPayFromRegno.Value.ToString(), this.tbPayFromKonto.Value.ToString());

                // Holds the pay_together keys already emitted. The first selected line with a
                // given key carries the summed amount for the whole group, and later lines with
                // that key are skipped.
                List<string> iPayTogether = new List<string>();

                // Create list
                foreach (DataRow dr in _dtCreditorLines.Rows)
                {
                    // TryParse leaves false when the cell is empty or not a boolean, so a line is
                    // only paid when both flags parse as true.
                    bool MakeCreditorLine = false; bool.TryParse(dr["MakeThisCreditorLine"].ToString(), out MakeCreditorLine);
                    bool MakeCreditorLineIsOk = false; bool.TryParse(dr["MakeCreditorLineIsOk"].ToString(), out MakeCreditorLineIsOk);

                    // A Betalingsform that does not parse becomes 0, which matches no case below,
                    // so the line is silently skipped.
                    int Betalingsform = 0; int.TryParse(dr["Betalingsform"].ToString(), out Betalingsform);

                    Boolean PayTogether = true; string pay_together = "";
                    pay_together = dr["pay_together"].ToString();

                    // An empty pay_together means the line is paid on its own and is never looked
                    // up in the group list.
                    if (pay_together != "")
                    {
                        foreach (string s in iPayTogether)
                        {
                            if (pay_together == s)
                            {
                                PayTogether = false;
                                break;
                            }
                        }
                    }

                    // A line whose pay_together key is already in iPayTogether is left out here
                    // because its amount was added to an earlier row of the same group.
                    if (MakeCreditorLine && MakeCreditorLineIsOk && PayTogether)
                    {
                        //RelationSæt bytter fra CreditorLines til CreditorLine
                        DataRow dru = dr.GetParentRow("Rel_Kreditor_Poster");

                        // These defaults stay in place when the line has no parent creditor row,
                        // so the payment still carries a visible marker text instead of an empty
                        // name.
                        string MyRef = "Fejl ikke fundet";
                        string ToCreditorName = "Fejl ikke fundet";
                        string Adr1 = ""; string Adr2 = "";
                        string PostNrBy = "";

                        string Swift = "";
                        string Bank = "";
                        string BankAdr1 = "";
                        string BankAdr2 = "";
                        string BankAdr3 = "";

                        string VortNr = "";

                        if (dru != null)
                        {
                            string testNavn = dru["Navn"].ToString();
                            VortNr = dru["VortNr"].ToString();
                            // With no VortNr on the creditor, the active company name is used as
                            // the short reference.
                            if (VortNr == "") { VortNr = Landaro.Utilities.GlobalVar.ActiveCompanyName; }

                            Adr1 = dru["Adresse1"].ToString();
                            Adr2 = dru["Adresse2"].ToString();
                            PostNrBy = dru["PostNr"].ToString() + " " + dru["Bynavn"].ToString();

                            Swift = dru["BankSWITFT"].ToString();
                            // Creditor-level bank data wins, and the line's own SWIFT and bank
                            // name are only fallbacks.
                            if (Swift == "") { Swift = dr["BankSWITFT"].ToString(); }

                            Bank = dru["BankNavn"].ToString();
                            if (Bank == "") { Bank = dr["BankNavn"].ToString(); }

                            BankAdr1 = dru["BankAdr1"].ToString();
                            BankAdr2 = dru["BankAdr2"].ToString();
                            BankAdr3 = "";

                            // The own reference is cut to 20 characters for domestic and slip
                            // payments, but to 16 for IBAN (Betalingsform 2).
                            if (Betalingsform != 2)
                            {
                                if (testNavn.Length > 20)
                                {
                                    MyRef = dru["Navn"].ToString().Substring(0, 20);
                                }
                                else
                                {
                                    MyRef = dru["Navn"].ToString();
                                }
                            }
                            else if (Betalingsform == 2)
                            {
                                if (testNavn.Length > 16)
                                {
                                    MyRef = dru["Navn"].ToString().Substring(0, 16);
                                }
                                else
                                {
                                    MyRef = dru["Navn"].ToString();
                                }
                            }

                            // The creditor name, address lines and post code plus city are each
                            // capped at 35 characters, and SWIFT at 11.
                            if (testNavn.Length > 35)
                            {
                                ToCreditorName = dru["Navn"].ToString().Substring(0, 35);
                            }
                            else
                            {
                                ToCreditorName = dru["Navn"].ToString();
                            }

                            if (Adr1.Length > 35) { Adr1 = Adr1.Substring(0, 35); }
                            if (Adr2.Length > 35) { Adr2 = Adr2.Substring(0, 35); }
                            if (PostNrBy.Length > 35) { PostNrBy = PostNrBy.Substring(0, 35); }
                            if (Swift.Length > 11) { Swift = Swift.Substring(0, 11); }
                            // The length check uses Bank, which may hold the line-level fallback,
                            // but the value written back is always re-read from the creditor row.
                            if (Bank.Length > 35) { Bank = dru["BankNavn"].ToString().Substring(0, 35); }
                            else { Bank = dru["BankNavn"].ToString(); }

                            if (BankAdr1.Length > 35) { BankAdr1 = dru["BankAdr1"].ToString().Substring(0, 35); }
                            else { BankAdr1 = dru["BankAdr1"].ToString(); }

                            if (BankAdr2.Length > 35) { BankAdr2 = dru["BankAdr2"].ToString().Substring(0, 35); }
                            else { BankAdr2 = dru["BankAdr2"].ToString(); }

                            if (BankAdr3.Length > 35) { BankAdr3 = ""; }
                            else { BankAdr3 = ""; }
                        }

                        // If PayDate does not parse, TryParse sets it to DateTime.MinValue, not
                        // today, so the initial value is not kept.
                        DateTime PayDate = DateTime.Today;
                        DateTime.TryParse(dr["PayDate"].ToString(), out PayDate);

                        string Valuta = dr["Valuta"].ToString();

                        decimal Belob = 0.00M;
                        decimal.TryParse(dr["PayBelobVAL"].ToString(), out Belob);
                        // Two decimals with no thousands separator. Any comma is swapped for a dot
                        // so the file gets a dot decimal whatever the culture: 1234.5 becomes
                        // "1234.50" and never "1.234,50".
                        string Belob2 = Belob.ToString("###0.00");
                        Belob2 = Belob2.Replace(",", ".");

                        string ToKonto = "";
                        int SortKode = 0;
                        // Falls back to the creditor voucher number when there is no payment text.
                        string KortTekst = dr["PayText"].ToString() != "" ? dr["PayText"].ToString() : dr["KreBilagsNr"].ToString();

                        switch (Betalingsform)
                        {
                            #region Bankkonto
                            case 1:


                                // Domestic account transfer, written as an ERH356 record.
                                ToKonto = this.CreateBankAcount(dr["BankRegNr"].ToString(), dr["BankKontoNr"].ToString());

                                // The line's id is kept so the group scan below can skip this same
                                // row when it sums the others.
                                int.TryParse(dr["id"].ToString(), out SortKode);

                                if (pay_together != "")
                                {
                                    //Den er med i PayTogether - pay_together
                                    iPayTogether.Add(pay_together);

                                    // Scans every line in the table, selected or not, so the group
                                    // total includes rows with the same key even if their flags
                                    // are false. Each voucher number is appended after a slash,
                                    // for example "1001/1002/1003".
                                    foreach (DataRow dr2 in _dtCreditorLines.Rows)
                                    {
                                        if (dr2["pay_together"].ToString() == pay_together && SortKode.ToString() != dr2["id"].ToString())
                                        {
                                            //Hvis det er et radnr som i pay_together læg beløbene sammen og brug første langtekst (betalingstekst)
                                            decimal Belob2b = 0.00M;
                                            decimal.TryParse(dr2["PayBelobVAL"].ToString(), out Belob2b);

                                            Belob += Belob2b;

                                            if (KortTekst == "")
                                            {
                                                KortTekst = dr2["KreBilagsNr"].ToString();
                                            }
                                            else
                                            {
                                                KortTekst = KortTekst + "/" + dr2["KreBilagsNr"].ToString();
                                            }
                                        }
                                    }

                                    // Reformats after summing, since Belob2 was formatted from the
                                    // first line's amount alone.
                                    Belob2 = Belob.ToString("###0.00");
                                    Belob2 = Belob2.Replace(",", ".");
                                }

                                DataRow nyDr = dtPostsBets.NewRow();

                                nyDr["PayType"] = "ERH356";
                                // Account fields are cut to 14 characters.
                                nyDr["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                nyDr["MyRef"] = MyRef;
                                nyDr["ToKonto"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                nyDr["ToCreditorName"] = ToCreditorName;
                                nyDr["Frekvens"] = "00";
                                nyDr["AntalGange"] = "00";
                                nyDr["SlutDato"] = "";
                                nyDr["Belob"] = Belob2;
                                // The date is written as ddMMyyyy, for example 5 March gives
                                // "05032024..." style "0503" followed by the four-digit year.
                                nyDr["BetalingsDato"] = (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()) + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + PayDate.Year.ToString();
                                // The short reference is the creditor's VortNr, or the company
                                // name, cut to 20 characters.
                                nyDr["KortRef"] = VortNr.Length > 20 ? VortNr.Substring(0, 20) : VortNr;
                                nyDr["Resv12"] = "";
                                nyDr["Resv13"] = "";
                                nyDr["Resv14"] = "";
                                nyDr["Resv15"] = "";
                                nyDr["Resv16"] = "";
                                nyDr["Resv17"] = "";
                                nyDr["Resv18"] = "";
                                nyDr["Resv19"] = "";
                                // "N" asks for no receipt.
                                nyDr["Kvittering"] = "N";
                                nyDr["Resv21"] = "";
                                nyDr["Resv22"] = "";
                                nyDr["Resv23"] = "";
                                nyDr["Resv24"] = "";
                                nyDr["Resv25"] = "";
                                nyDr["Bemrk1"] = "";
                                nyDr["Bemrk2"] = "";
                                nyDr["Altafs28"] = "";
                                nyDr["Altafs29"] = "";
                                nyDr["Altafs30"] = "";
                                nyDr["Altafs31"] = "";
                                nyDr["Altafs32"] = "";

                                // The text is cut to 35 characters, so a long slash-joined voucher
                                // list from a group loses its tail.
                                nyDr["Text1"] = KortTekst.Length > 35 ? KortTekst.Substring(0, 35) : KortTekst;
                                nyDr["Text2"] = "";
                                nyDr["Text3"] = "";
                                nyDr["Text4"] = "";
                                nyDr["Text5"] = "";
                                nyDr["Text6"] = "";

                                dtPostsBets.Rows.Add(nyDr);

                                break;
                            #endregion
                            #region IBAN
                            case 2:
                                // IBAN transfer, written to the separate ERH400 table.
                                ToKonto = dr["BankIBAN"].ToString();
                                int.TryParse(dr["id"].ToString(), out SortKode);

                                if (pay_together != "")
                                {
                                    //Den er med i PayTogether - pay_together
                                    iPayTogether.Add(pay_together);

                                    foreach (DataRow dr2 in _dtCreditorLines.Rows)
                                    {
                                        if (dr2["pay_together"].ToString() == pay_together && SortKode.ToString() != dr2["id"].ToString())
                                        {
                                            //Hvis det er et radnr som i pay_together læg beløbene sammen og brug første langtekst (betalingstekst)
                                            decimal Belob2b = 0.00M;
                                            decimal.TryParse(dr2["PayBelobVAL"].ToString(), out Belob2b);

                                            Belob += Belob2b;

                                            if (KortTekst == "")
                                            {
                                                KortTekst = dr2["KreBilagsNr"].ToString();
                                            }
                                            else
                                            {
                                                KortTekst = KortTekst + "/" + dr2["KreBilagsNr"].ToString();
                                            }
                                        }
                                    }

                                    Belob2 = Belob.ToString("###0.00");
                                    Belob2 = Belob2.Replace(",", ".");
                                }

                                DataRow nyDrRow = dtPostRows.NewRow();

                                nyDrRow["PayType"] = "ERH400";
                                nyDrRow["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                nyDrRow["MyRef"] = MyRef;
                                nyDrRow["IBAN"] = ToKonto.Length > 35 ? ToKonto.Substring(0, 35) : ToKonto;
                                nyDrRow["ToCreditorName"] = ToCreditorName;
                                nyDrRow["AfsAdr1"] = Adr1;
                                nyDrRow["AfsAdr2"] = Adr2;
                                nyDrRow["AfsAdr3"] = PostNrBy;
                                bool Belob2Inserted = false;
                                // The amount goes in Belob only when the currency equals the
                                // active standard currency, and otherwise in BelobVal. Exactly one
                                // of the two is filled.
                                if (Valuta == GlobalVar.ActiveStdValuta)
                                {
                                    nyDrRow["Belob"] = Belob2;
                                    Belob2Inserted = true;
                                }
                                else
                                {
                                    nyDrRow["Belob"] = "";
                                    Belob2Inserted = false;
                                }
                                nyDrRow["BetalingsDato"] = (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()) + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + PayDate.Year.ToString();
                                nyDrRow["SWIFT"] = Swift;
                                nyDrRow["ClearingsKode"] = "";
                                nyDrRow["Valuta"] = Valuta;
                                if (Belob2Inserted) { nyDrRow["BelobVal"] = ""; }
                                else if (!Belob2Inserted) { nyDrRow["BelobVal"] = Belob2; }
                                nyDrRow["Resv15"] = "";
                                // The creditor bank name and address are sent only when no IBAN is
                                // present, and are left blank otherwise.
                                if (ToKonto == "")
                                {
                                    nyDrRow["KreditorBankNavn"] = Bank;
                                    nyDrRow["KreditorBankAdr1"] = BankAdr1;
                                    nyDrRow["KreditorBankAdr2"] = BankAdr2;
                                    nyDrRow["KreditorBankAdr3"] = BankAdr3;
                                }
                                else if (ToKonto != "")
                                {
                                    nyDrRow["KreditorBankNavn"] = "";
                                    nyDrRow["KreditorBankAdr1"] = "";
                                    nyDrRow["KreditorBankAdr2"] = "";
                                    nyDrRow["KreditorBankAdr3"] = "";
                                }
                                nyDrRow["OverfoerselsType"] = "02";
                                nyDrRow["LeveringsKode"] = "";
                                // "S" and "02" are fixed cost and transfer codes, applied to every
                                // IBAN row.
                                nyDrRow["OmkostningsKode"] = "S";
                                nyDrRow["AdviserModtager"] = "N";
                                nyDrRow["ModtagerFax"] = "";
                                nyDrRow["Resv25"] = "";
                                nyDrRow["Bemrk1"] = nyDrRow["Bemrk2"] = "";
                                nyDrRow["Resv28"] = "";
                                nyDrRow["Resv29"] = "";
                                nyDrRow["Resv30"] = "";
                                nyDrRow["Resv31"] = "";
                                nyDrRow["Resv32"] = "";

                                nyDrRow["Text1"] = KortTekst.Length > 35 ? KortTekst.Substring(0, 35) : KortTekst;
                                nyDrRow["Text2"] = "";
                                nyDrRow["Text3"] = "";
                                nyDrRow["Text4"] = "";

                                dtPostRows.Rows.Add(nyDrRow);

                                break;
                            #endregion
                            #region Betalingskort'
                            // Payment slips. The kind comes from BankOcrArtId. A missing or
                            // unknown value, including 2, produces no row. Slip lines never take
                            // part in pay_together summing, although their key is still checked
                            // above.
                            case 3:
                                #region Betalingskort'
                                int BankOcrArtId = -1;
                                int.TryParse(dr["BankOcrArtId"].ToString(), out BankOcrArtId);
                                switch (BankOcrArtId)
                                {
                                    case 0: // GIROKORT
                                        // The account is the slip creditor number with a "GIRO"
                                        // prefix. KortRef carries FIK_ID cut to 20 characters.
                                        ToKonto = "GIRO" + dr["BankCreditorNoOCR"].ToString();

                                        DataRow nyDrPBC_NC = dtPostsBets.NewRow();

                                        nyDrPBC_NC["PayType"] = "ERH352";
                                        nyDrPBC_NC["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_NC["MyRef"] = MyRef;
                                        nyDrPBC_NC["ToKonto"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_NC["ToCreditorName"] = ToCreditorName;
                                        nyDrPBC_NC["Frekvens"] = "00";
                                        nyDrPBC_NC["AntalGange"] = "00";
                                        nyDrPBC_NC["SlutDato"] = "";
                                        nyDrPBC_NC["Belob"] = Belob2;
                                        nyDrPBC_NC["BetalingsDato"] = (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()) + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + PayDate.Year.ToString();
                                        nyDrPBC_NC["KortRef"] = dr["FIK_ID"].ToString().Length > 20 ? dr["FIK_ID"].ToString().Substring(0, 20) : dr["FIK_ID"].ToString();
                                        nyDrPBC_NC["Resv12"] = "";
                                        nyDrPBC_NC["Resv13"] = "";
                                        nyDrPBC_NC["Resv14"] = "";
                                        nyDrPBC_NC["Resv15"] = "";
                                        nyDrPBC_NC["Resv16"] = "";
                                        nyDrPBC_NC["Resv17"] = "";
                                        nyDrPBC_NC["Resv18"] = "";
                                        nyDrPBC_NC["Resv19"] = "";
                                        nyDrPBC_NC["Kvittering"] = "N";

                                        // Slip rows set only the fields up to Kvittering, and the
                                        // other columns keep their table defaults.
                                        dtPostsBets.Rows.Add(nyDrPBC_NC);


                                        break;

                                    case 1: // FINNSKE_BETALINGSKORT
                                        // This kind and kind 3 both prefix "FI". Only PayType and
                                        // the KortRef prefix differ: "71" with 15 characters of
                                        // FIK_ID here, and "75" with 16 characters there.
                                        ToKonto = "FI" + dr["BankCreditorNoOCR"].ToString();

                                        DataRow nyDrPBC_FB = dtPostsBets.NewRow();

                                        nyDrPBC_FB["PayType"] = "ERH351";
                                        nyDrPBC_FB["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_FB["MyRef"] = MyRef;
                                        nyDrPBC_FB["ToKonto"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_FB["ToCreditorName"] = ToCreditorName;
                                        nyDrPBC_FB["Frekvens"] = "00";
                                        nyDrPBC_FB["AntalGange"] = "00";
                                        nyDrPBC_FB["SlutDato"] = "";
                                        nyDrPBC_FB["Belob"] = Belob2;
                                        nyDrPBC_FB["BetalingsDato"] = (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()) + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + PayDate.Year.ToString();
                                        nyDrPBC_FB["KortRef"] = dr["FIK_ID"].ToString().Length > 15 ? "71" + dr["FIK_ID"].ToString().Substring(0, 15) : "71" + dr["FIK_ID"].ToString();
                                        nyDrPBC_FB["Resv12"] = "";
                                        nyDrPBC_FB["Resv13"] = "";
                                        nyDrPBC_FB["Resv14"] = "";
                                        nyDrPBC_FB["Resv15"] = "";
                                        nyDrPBC_FB["Resv16"] = "";
                                        nyDrPBC_FB["Resv17"] = "";
                                        nyDrPBC_FB["Resv18"] = "";
                                        nyDrPBC_FB["Resv19"] = "";
                                        nyDrPBC_FB["Kvittering"] = "N";

                                        dtPostsBets.Rows.Add(nyDrPBC_FB);


                                        break;

                                    case 3:

                                        ToKonto = "FI" + dr["BankCreditorNoOCR"].ToString();

                                        DataRow nyDrPBC_S = dtPostsBets.NewRow();

                                        nyDrPBC_S["PayType"] = "ERH358";
                                        nyDrPBC_S["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                        nyDrPBC_S["MyRef"] = MyRef;
                                        nyDrPBC_S["ToKonto"] = ToKonto.Length > 14 ? ToKonto.Substring(0, 14) : ToKonto;
                                        nyDrPBC_S["ToCreditorName"] = ToCreditorName;
                                        nyDrPBC_S["Frekvens"] = "00";
                                        nyDrPBC_S["AntalGange"] = "00";
                                        nyDrPBC_S["SlutDato"] = "";
                                        nyDrPBC_S["Belob"] = Belob2;
                                        nyDrPBC_S["BetalingsDato"] = (PayDate.Day <= 9 ? "0" + PayDate.Day.ToString() : PayDate.Day.ToString()) + (PayDate.Month <= 9 ? "0" + PayDate.Month.ToString() : PayDate.Month.ToString()) + PayDate.Year.ToString();
                                        nyDrPBC_S["KortRef"] = dr["FIK_ID"].ToString().Length > 16 ? "75" + dr["FIK_ID"].ToString().Substring(0, 16) : "75" + dr["FIK_ID"].ToString();
                                        nyDrPBC_S["Resv12"] = "";
                                        nyDrPBC_S["Resv13"] = "";
                                        nyDrPBC_S["Resv14"] = "";
                                        nyDrPBC_S["Resv15"] = "";
                                        nyDrPBC_S["Resv16"] = "";
                                        nyDrPBC_S["Resv17"] = "";
                                        nyDrPBC_S["Resv18"] = "";
                                        nyDrPBC_S["Resv19"] = "";
                                        nyDrPBC_S["Kvittering"] = "N";

                                        dtPostsBets.Rows.Add(nyDrPBC_S);

                                        break;

                                    default:
                                        break;
                                }
                                #endregion
                                break;
                            default:
                                break;
                            #endregion
                        }

                    }
                }

                // Any exception while building rows is swallowed and reported only as a false
                // return, so no file is written.
                dtPostsBets.AcceptChanges();

                Ok = true;
            }
            catch
            {
                Ok = false;
            }

            if (Ok)
            {
                Ok = false;
                // The ERH356 table is always written, even when it is empty. The ERH400 table is
                // written only when it has rows.
                if (CreateBankFile(dtPostsBets))
                {
                    Ok = true;
                }

                if (Ok && dtPostRows.Rows.Count > 0)
                {
                    Ok = false;
                    if (CreateBankFile(dtPostRows))
                    {
                        Ok = true;
                    }
                }

                if (Ok)
                {
                    Ok = false;
                    // Every .tmp file in the output folder is merged, not just the ones written in
                    // this run, so leftovers from an earlier failed run end up in the new file. No
                    // .tmp files at all still counts as success.
                    string[] Liste = Directory.GetFiles(this.tbOutPutDir.Text, "*.tmp");
                    if (Liste.Length > 0)
                    {
                        // Temp-filer slettes efter danelse af .DAT-fil jf. merge-funktionen

                        int i = 1;
                        // The name is B_<ActiveId>_<short date>_<n>.dat, with no separator added
                        // after the folder, so tbOutPutDir must already end with a path separator.
                        // The short date follows the current culture, and a culture that uses "/"
                        // would put path separators into the name.
                        this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString() + "_" + i.ToString() + ".dat";

                        if (File.Exists(this._fileName))
                        {
                            // n is raised until it gives an unused name, so repeated runs on the
                            // same day produce _1, _2 and so on.
                            while (File.Exists(this._fileName))
                            {
                                i++;
                                this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString() + "_" + i.ToString() + ".dat";
                            }
                        }

                        // The temp files are deleted only after a successful merge. If the merge
                        // fails they stay and will be picked up again next time.
                        if (merge_files(this._fileName, Liste))
                        {
                            if (this.delete_files(Liste))
                            {
                                Ok = true;
                            }
                        }
                    }
                    else
                    {
                        Ok = true;
                    }
                }
            }
            return Ok;
        }

        /// <summary>
        /// The Nordea variant writes everything into one table. It handles domestic transfers and
        /// slips only: IBAN (Betalingsform 2) and other forms are skipped, and pay_together is
        /// ignored, so every selected line becomes its own payment.
        /// </summary>
        private  Boolean CreatePosterToTableNordea(System.Data.DataTable _dtCreditorLines)
        {
            Boolean Ok = false;

            System.Data.DataTable dtPostsBets = this.CreateTableToNordea();

            try
            {
                string FromKonto = this.CreateBankAcount(this.tbPayFromRegno.Value.ToString(), this.tbPayFromKonto.Value.ToString());
            
                // Create list
                foreach (System.Data.DataRow dr in _dtCreditorLines.Rows)
                {
                    bool MakeCreditorLine = false; bool.TryParse(dr["MakeThisCreditorLine"].ToString(), out MakeCreditorLine);
                    bool MakeCreditorLineIsOk = false; bool.TryParse(dr["MakeCreditorLineIsOk"].ToString(), out MakeCreditorLineIsOk);

                    int Betalingsform = 0; int.TryParse(dr["Betalingsform"].ToString(), out Betalingsform);

                    if (MakeCreditorLine && MakeCreditorLineIsOk)
                    {
                        //RelationSæt bytter fra CreditorLines til CreditorLine
                        System.Data.DataRow dru = dr.GetParentRow("Rel_Kreditor_Poster");

                        string MyRef = "Fejl ikke fundet";
                        string ToCreditorName = "Fejl ikke fundet";

                        if (dru != null) {
                            string testNavn = dru["Navn"].ToString();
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

                        System.DateTime PayDate = System.DateTime.Today;
                        // As above, a PayDate that does not parse becomes DateTime.MinValue.
                        System.DateTime.TryParse(dr["PayDate"].ToString(), out PayDate);

                        decimal Belob = 0.00M;
                        decimal.TryParse(dr["PayBelobVAL"].ToString(), out Belob);
                        string Belob2 = Belob.ToString("###0.00");
                        Belob2 = Belob2.Replace(",", ".");
                        string ToKonto = "";

                        switch (Betalingsform) {
                            #region Bankkonto
                            case 1:

                                ToKonto = this.CreateBankAcount(dr["BankRegNr"].ToString(), dr["BankKontoNr"].ToString());

                                System.Data.DataRow nyDr = dtPostsBets.NewRow();

                                nyDr["RecordType"] = "0"; //0: Bestilling-1: Serie-2: Statusbeskedpost
                                nyDr["PayType"] = "45"; //Bestillingstype (=45)
                                nyDr["Modtager1"] = ToCreditorName;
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
                                nyDr["FromKonto"] = FromKonto.Length > 14 ? FromKonto.Substring(0, 14) : FromKonto;
                                nyDr["MyRef"] = MyRef;
                                nyDr["TekstKode"] = "";
                                nyDr["SamlerPostnr"] = "";
                                // The short message is the payment text cut to 20 characters, with
                                // no fallback to the voucher number.
                                nyDr["KortMeddelse"] = dr["PayText"].ToString().Length > 20 ? dr["PayText"].ToString().Substring(0, 20) : dr["PayText"].ToString();
                                nyDr["StraksOverfor"] = "0"; //0 for normal, 1 for straks-overførsel
                                nyDr["ModtagerIdentifikation"] = "";
                                nyDr["RefPrimaertDoc"] = "";

                                dtPostsBets.Rows.Add(nyDr);

                                break;
                            #endregion
                            #region Betalingskort'
                            case 3:
                                #region Betalingskort'

                                int BankOcrArtId = -1;
                                int.TryParse(dr["BankOcrArtId"].ToString(), out BankOcrArtId);
                                switch (BankOcrArtId)
                                {
                                    case 0: // GIROKORT
                                        // Unlike BEC, the slip creditor number is sent without a
                                        // prefix, and the slip kind is carried in KontoArtKode
                                        // instead.
                                        ToKonto = dr["BankCreditorNoOCR"].ToString();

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

                                    default:
                                        break;
                                }
                                #endregion
                                break;
                            default: break;
                            #endregion
                        }
                    }
                }

                // As in the BEC path, an exception only shows as a false return.
                dtPostsBets.AcceptChanges();


                Ok = true;
            }
            catch
            {
                Ok = false;
            }

            if (Ok)
            {
                Ok = false;
                if (CreateBankFile(dtPostsBets))
                {
                    Ok = true;
                }

                if (Ok)
                {
                    Ok = false;
                    // The same merge rules apply as for BEC: all .tmp files in the folder are
                    // merged, and they are deleted only after the merge succeeds.
                    string[] Liste = System.IO.Directory.GetFiles(this.tbOutPutDir.Text, "*.tmp");
                    if (Liste.Length > 0)
                    {
                        // Temp-filer slettes efter danelse af .DAT-fil jf. merge-funktionen
                        int i = 1;
                        this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + System.DateTime.Today.ToShortDateString() + "_" + i.ToString() + ".dat";

                        if (System.IO.File.Exists(this._fileName))
                        {
                            while (System.IO.File.Exists(this._fileName))
                            {
                                i++;
                                this._fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + System.DateTime.Today.ToShortDateString() + "_" + i.ToString() + ".dat";
                            }
                        }

                        if (merge_files(this._fileName, Liste))
                        {
                            if (this.delete_files(Liste))
                            {
                                Ok = true;
                            }
                        }
                    }
                    else {
                        Ok = true;
                    }
                }
            }
            return Ok;
        }

    }
}
