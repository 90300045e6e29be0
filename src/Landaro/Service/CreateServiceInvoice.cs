/*
 * Builds an invoice from the subscription rows for one subscription number: a header row in
 * FAKHVD, text and item lines in FAKLIN, updated invoice dates in ServiceKartotek, and finally the
 * header totals and payment terms. CreateAdmiralInvoice drives the flow. It calls
 * CreateFakturatHoved before any line is written, because that call fills the DebValuta and
 * DebStdMomsNr fields that CreateFakturaLinie reads to get the VAT rate. The header is inserted
 * with BilagsType 134 and the lines with 128. UpdateInvoice then finds the header by Alfa1 and
 * type 134 and switches it to 128 with the summed totals. Every database helper opens its own
 * connection, and the lookup helpers catch their own exceptions and return an empty or zero
 * default.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.Service
{
    /// <summary>
    /// Keeps per-customer state in instance fields between the header insert and the line inserts,
    /// so each invoice run must create its header before its lines.
    /// </summary>
    public class CreateServiceInvoice
    {
       

        /// <summary>
        /// Returns the value of the shared noerrors field. That field is set by the last write in
        /// the chain, and no other result is returned. When an invoice for AbbNo already exists,
        /// nothing is written and the method returns whatever noerrors already holds; on a new
        /// instance that is true. dtLinierAll may hold rows for many subscriptions, and only those
        /// whose AbbNr equals AbbNo are used.
        /// </summary>
        public bool CreateAdmiralInvoice(int AbbNo, string DebitorNr, DateTime Dato, string MonthText, DataTable dtLinierAll)
        {
            // The header is matched on Alfa1 = AbbNo and BilagsType 134 only. If the lookup itself
            // fails, InvoiceExists returns false and a new invoice is built anyway.
            if (!InvoiceExists(AbbNo.ToString()))
            {
                // Create the head of the invoice
                DataTable dtLinier = new DataTable();
                try
                {
                    // The filter is built from an int, so it is always a numeric comparison, such
                    // as "AbbNr =42".
                    DataRow[] result = dtLinierAll.Select("AbbNr =" + AbbNo.ToString());
                    // CopyToDataTable throws InvalidOperationException on an empty array. The
                    // catch below then logs the error, dtLinier stays as the empty table created
                    // above, and the Rows.Count check skips the whole invoice.
                    dtLinier = result.CopyToDataTable();
                }
                catch (Exception ex)
                {
                    // The timestamp argument is the current time as text with slashes and spaces
                    // turned into underscores and colons removed.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMore.cs CreateAdmiralInvoice (#_dtLinier)", ex, "");
                }
                // With no matching rows, no voucher number is drawn and no header is written.
                if (dtLinier.Rows.Count > 0)
                {
                    // The number obtained here, prefixed with "A", is the BilagsNr that ties
                    // together the header, every line and both total queries below.
                    int BilagsNr = Landaro.DAL.DBPosFunc.Bilag_Next_No("AbbFakNr");
                    // Betaling is overwritten for each item row in the loop below, so the payment
                    // code of the last row is the one that reaches UpdateInvoice.
                    short Betaling = 0;
                    DateTime PrevDato = DateTime.Now;
                    // Besides inserting the header, this call loads the debitor and sets DebValuta
                    // and DebStdMomsNr. A debitor number with no DEBITOR row makes its Rows[0]
                    // access throw, and that exception is not caught here.
                    noerrors = CreateFakturatHoved("A" + BilagsNr.ToString(), DebitorNr, AbbNo, Dato);

                    // All text lines are written before any item line. With two rows the line
                    // order is therefore text, text, item, item, and GetNextLinieNr numbers them
                    // in that order.
                    if (noerrors)
                    {
                        // Create the textlines
                        for (int i = 0; i <= dtLinier.Rows.Count - 1; i++)
                        {
                            // Unboxing to short requires the Interval column to hold Int16; any
                            // other stored type throws InvalidCastException.
                            short Interval = (short)dtLinier.Rows[i]["Interval"];
                            string Tekst = "";
                            // Only codes 0 to 3 get a text. Any other interval leaves Tekst empty,
                            // and a text line with an empty Betegnelse is still inserted.
                            switch (Interval)
                            {
                                case 0:
                                    // With MonthText "Marts" the line reads "Marts Måned ABON.".
                                    Tekst = MonthText + " Måned ABON.";
                                    break;
                                case 1:
                                    Tekst = "Kvartalsvis ABONNEMENT";
                                    break;
                                case 2:
                                    Tekst = "Halvårlig ABONNEMENT";
                                    break;
                                case 3:
                                    Tekst = "Årlig ABONNEMENT";
                                    break;
                            }
                            // Type 1 sends CreateFakturaLinie into its text-line branch, which
                            // ignores the four zero amounts. noerrors is overwritten on each pass,
                            // so only the result of the last text insert reaches the check that
                            // follows.
                            noerrors = CreateFakturaLinie("A" + BilagsNr.ToString(), DebitorNr, Dato, 1, "", Tekst, 0, 0, 0, 0);
                        }
                        if (noerrors)
                        {
                            for (int i = 0; i <= dtLinier.Rows.Count - 1; i++)
                            {
                                var drow = dtLinier.Rows[i];
                                // Maps the row's AbbType id to a VareNr through the AbbType table.
                                // An unknown id gives an empty string, which CreateFakturaLinie
                                // then replaces with its fallback item.
                                string VareNr = GetAbbTypeVareNr((int)dtLinier.Rows[i]["AbbType"]);
                                string Tekst = (string)dtLinier.Rows[i]["Tekst"];
                                decimal Antal = (decimal)dtLinier.Rows[i]["Antal"];
                                decimal Pris = (decimal)dtLinier.Rows[i]["Pris"];
                                decimal Rabat = (decimal)dtLinier.Rows[i]["Rabat"];
                                decimal Ialt = (decimal)dtLinier.Rows[i]["Ialt"];


                                // Type 0 writes a full item line. Ialt is passed through as stored
                                // on the row and is not recomputed from Antal, Pris and Rabat.
                                noerrors = CreateFakturaLinie("A" + BilagsNr.ToString(), DebitorNr, Dato, 0, VareNr, Tekst, Antal, Pris, Rabat, Ialt);
                                // The service record is advanced only when its item line was
                                // inserted. A failed insert leaves that record's dates unchanged
                                // for the next run.
                                if (noerrors)
                                {

                                    // The row's Id is the ServiceKartotek key that SetNextPeriod
                                    // updates.
                                    int AbbNoo = (int)dtLinier.Rows[i]["Id"];
                                    short Interval = (short)dtLinier.Rows[i]["Interval"];
                                    Betaling = (short)dtLinier.Rows[i]["Betaling"];
                                    try
                                    {
                                        // A DBNull NextFaktura makes this cast throw
                                        // InvalidCastException. The catch then falls back to
                                        // StartDato, so a first invoice is dated from the
                                        // subscription start.
                                        PrevDato = (DateTime)dtLinier.Rows[i]["NextFaktura"];
                                    }
                                    catch 
                                    {
                                        
                                        PrevDato = (DateTime)dtLinier.Rows[i]["StartDato"];
                                    }
                                    decimal Saldo = (decimal)dtLinier.Rows[i]["Saldo"];
                                    if (VareNr == "HOTLINE")
                                    {
                                        Saldo = Saldo + (Ialt * 1.25M);
                                    }
                                    // Sets SidsteDoneDato to the previous invoice date and
                                    // NextDate one interval later. For example, Interval 1 with
                                    // PrevDato on day 10 of a month gives day 10 three months
                                    // later.
                                    noerrors = SetNextPeriod(AbbNoo, Interval, PrevDato.Date);
                                }
                            }
                        }
                        // Only the result of the last item row, or of its SetNextPeriod call,
                        // decides whether the header is finalised. If that fails, the header stays
                        // at BilagsType 134 with the provisional values.
                        if (noerrors)
                        {
                            // The short payment code from the last row is cast to the Betaling
                            // enum, and SystemEnums.GetDescription turns that value into the text
                            // stored with the invoice.
                            Betaling b = (Betaling)Betaling;
                            string BetalingsText = SystemEnums.GetDescription(b);
                            // Both totals are summed by SQL over the FAKLIN rows of type 128 for
                            // this BilagsNr. For example, item lines of 100 and 200 at a 25
                            // percent rate give Subtotal 300, Moms 75 and Ialt 375.
                            decimal Subtotal = GetSubTotal("A" + BilagsNr.ToString());
                            decimal Moms = GetMomsTotal("A" + BilagsNr.ToString());
                            decimal Ialt = Subtotal + Moms;
                            // The header is found by AbbNo and type 134 and set to type 128. After
                            // this step InvoiceExists, which looks only for type 134, no longer
                            // matches this header.
                            noerrors = UpdateInvoice(AbbNo.ToString(), Subtotal, Moms, Ialt, Betaling, BetalingsText, Dato.Date);

                        }
                    }
                }
            }
            return noerrors;
        }

        /// <summary>
        /// Shared result flag for the write chain. It starts true and is never reset by
        /// CreateAdmiralInvoice, so on a reused instance it carries over from one call to the next.
        /// </summary>
        bool noerrors = true;
        /// <summary>
        /// Currency and VAT settings of the current debitor. CreateFakturatHoved sets them and
        /// CreateFakturaLinie reads them. The values shown here apply only if a line is written
        /// before any header on this instance.
        /// </summary>
        string DebValuta = "DKK";
        string DebMomskode = "A";
        int DebStdMomsNr = 0;
       
        /// <summary>
        /// Returns all DEBITOR rows for the number. On any failure it returns the table as loaded
        /// so far, which is usually empty, and callers that index Rows[0] then throw.
        /// </summary>
        private DataTable Debitor(string DebitorNr)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM DEBITOR WHERE DebitorNr = @DebitorNr ", Kon);
            SqlParameter p_DebitorNr = Com.Parameters.Add("@DebitorNr", SqlDbType.VarChar);
            p_DebitorNr.Direction = ParameterDirection.Input;
            p_DebitorNr.Value = DebitorNr;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                return dtREturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return dtREturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns SamleFinansNr from the first DEBSAKTI row whose currency matches and whose group
        /// range FraDebitorGruppe..TilDebitorGruppe contains Gruppe. It returns "" when no row
        /// matches, because Rows[0] throws and the catch returns the initial value; a DBNull value
        /// also gives "".
        /// </summary>
        string DebitorSamleKonto(string Valuta, int Gruppe)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM DEBSAKTI WHERE Valuta = @Valuta and @Gruppe Between FraDebitorGruppe and TilDebitorGruppe  ", Kon);
            SqlParameter p_Valuta = Com.Parameters.Add("@Valuta", SqlDbType.VarChar);
            p_Valuta.Direction = ParameterDirection.Input;
            p_Valuta.Value = Valuta;
            SqlParameter p_Gruppe = Com.Parameters.Add("@Gruppe", SqlDbType.Int);
            p_Gruppe.Direction = ParameterDirection.Input;
            p_Gruppe.Value = Gruppe;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string NrReturn = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                NrReturn = (string)dtREturn.Rows[0]["SamleFinansNr"];
                return NrReturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return NrReturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Same DEBVAKON range lookup as VareForbrugsKonto and LagerKonto; only the returned column
        /// differs. The first row whose item-group and debitor-group ranges both contain the
        /// arguments wins, and no match gives "".
        /// </summary>
        string VareSalgsKonto(int VareGruppe, int DebgGruppe)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM DEBVAKON WHERE @VareGruppe Between FraVareGruppe and TilVareGruppe and @DebitorGruppe Between FraDebitorGruppe and TilDebitorGruppe   ", Kon);
            SqlParameter p_Varegruppe = Com.Parameters.Add("@Varegruppe", SqlDbType.Int);
            p_Varegruppe.Direction = ParameterDirection.Input;
            p_Varegruppe.Value = VareGruppe;
            SqlParameter p_DebitorGruppe = Com.Parameters.Add("@DebitorGruppe", SqlDbType.Int);
            p_DebitorGruppe.Direction = ParameterDirection.Input;
            p_DebitorGruppe.Value = DebgGruppe;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string NrReturn = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                NrReturn = (string)dtREturn.Rows[0]["VareSalgFinansNr"];
                return NrReturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return NrReturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns VareForbrugFinansNr from the first DEBVAKON row whose item-group and
        /// debitor-group ranges both contain the arguments, or "" when none matches.
        /// </summary>
        string VareForbrugsKonto(int VareGruppe, int DebgGruppe)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM DEBVAKON WHERE @VareGruppe Between FraVareGruppe and TilVareGruppe and @DebitorGruppe Between FraDebitorGruppe and TilDebitorGruppe   ", Kon);
            SqlParameter p_Varegruppe = Com.Parameters.Add("@Varegruppe", SqlDbType.Int);
            p_Varegruppe.Direction = ParameterDirection.Input;
            p_Varegruppe.Value = VareGruppe;
            SqlParameter p_DebitorGruppe = Com.Parameters.Add("@DebitorGruppe", SqlDbType.Int);
            p_DebitorGruppe.Direction = ParameterDirection.Input;
            p_DebitorGruppe.Value = DebgGruppe;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string NrReturn = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                NrReturn = (string)dtREturn.Rows[0]["VareForbrugFinansNr"];
                return NrReturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return NrReturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns LagerFinansNr from the first DEBVAKON row whose item-group and debitor-group
        /// ranges both contain the arguments, or "" when none matches.
        /// </summary>
        string LagerKonto(int VareGruppe, int DebgGruppe)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM DEBVAKON WHERE @VareGruppe Between FraVareGruppe and TilVareGruppe and @DebitorGruppe Between FraDebitorGruppe and TilDebitorGruppe   ", Kon);
            SqlParameter p_Varegruppe = Com.Parameters.Add("@Varegruppe", SqlDbType.Int);
            p_Varegruppe.Direction = ParameterDirection.Input;
            p_Varegruppe.Value = VareGruppe;
            SqlParameter p_DebitorGruppe = Com.Parameters.Add("@DebitorGruppe", SqlDbType.Int);
            p_DebitorGruppe.Direction = ParameterDirection.Input;
            p_DebitorGruppe.Value = DebgGruppe;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string NrReturn = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                NrReturn = (string)dtREturn.Rows[0]["LagerFinansNr"];
                return NrReturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return NrReturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns every Vare row with this item number. CreateFakturaLinie accepts the result only
        /// when it holds exactly one row.
        /// </summary>
        private DataTable Vare(string VareNr)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM Vare WHERE VareNr = @VareNr ", Kon);
            SqlParameter p_VareNr = Com.Parameters.Add("@VareNr", SqlDbType.VarChar);
            p_VareNr.Direction = ParameterDirection.Input;
            p_VareNr.Value = VareNr;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                return dtREturn;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return dtREturn;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Only the presence of rows is checked, not how many. A query failure is reported as "no
        /// invoice" rather than thrown.
        /// </summary>
        private bool InvoiceExists(string AboNo)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM FAKHVD WHERE Alfa1 = @AbbNo And BilagsType = 134 ", Kon);
            SqlParameter p_AbbNo = Com.Parameters.Add("@AbbNo", SqlDbType.VarChar);
            p_AbbNo.Direction = ParameterDirection.Input;
            p_AbbNo.Value = AboNo;

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                SqlDataReader rdr = Com.ExecuteReader();
                // The reader is left open here; Kon.Close in the finally block ends it together
                // with the connection.
                if (rdr.HasRows)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return false;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Finalises a header created by CreateFakturatHoved: it moves BilagsType from 134 to 128
        /// and stores the totals. The whole subtotal goes into the 0 VAT bucket at a fixed 25
        /// percent, and IaltAfrundet receives Ialt without rounding. It returns true whenever no
        /// exception occurs, including when no row matched.
        /// </summary>
        private bool UpdateInvoice(string AboNo, decimal Subtotal, decimal Moms, decimal Ialt, int Betaling, string BetalingsText, DateTime BilagsDato)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("UPDATE FAKHVD Set BilagsType = 128, Subtotal = @Subtotal, Momspligtigt0 = @Subtotal, MomsPct0 = @MomsPct, Moms0 = @Moms, Ialt = @Ialt, IaltAfrundet = @Ialt, ForfaldsDato = @ForfaldsDato, BetalBetNr = @BetalBetNr, BetalBetTxt = @BetalBetTxt WHERE Alfa1 = @AbbNo And BilagsType = 134 ", Kon);
            SqlParameter p_AbbNo = Com.Parameters.Add("@AbbNo", SqlDbType.VarChar);
            p_AbbNo.Direction = ParameterDirection.Input;
            p_AbbNo.Value = AboNo;
            SqlParameter p_Subtotal = Com.Parameters.Add("@Subtotal", SqlDbType.Decimal);
            p_Subtotal.Direction = ParameterDirection.Input;
            p_Subtotal.Value = Subtotal;
            SqlParameter p_Moms = Com.Parameters.Add("@Moms", SqlDbType.Decimal);
            p_Moms.Direction = ParameterDirection.Input;
            p_Moms.Value = Moms;
            SqlParameter p_MomsPCt = Com.Parameters.Add("@MomsPCt", SqlDbType.Decimal);
            p_MomsPCt.Direction = ParameterDirection.Input;
            // This percentage is fixed and independent of the rate GetMomsSats returned for the
            // individual lines.
            p_MomsPCt.Value = 25.00M;
            SqlParameter p_Ialt = Com.Parameters.Add("@Ialt", SqlDbType.Decimal);
            p_Ialt.Direction = ParameterDirection.Input;
            p_Ialt.Value = Ialt;

            SqlParameter p_ForfaldsDato = Com.Parameters.Add("@ForfaldsDato", SqlDbType.Date);
            p_ForfaldsDato.Direction = ParameterDirection.Input;
            // Payment codes 0 to 3 give a due date 8, 14, 20 or 30 days after BilagsDato. For
            // example, a voucher date of 1 March with code 1 gives 15 March. Other codes keep the
            // provisional eight-day due date set when the header was created.
            switch (Betaling)
            {
                case 0:
                    p_ForfaldsDato.Value = BilagsDato.AddDays(8);
                    break;
                case 1:
                    p_ForfaldsDato.Value = BilagsDato.AddDays(14);
                    break;
                case 2:
                    p_ForfaldsDato.Value = BilagsDato.AddDays(20);
                    break;
                case 3:
                    p_ForfaldsDato.Value = BilagsDato.AddDays(30);
                    break;
                default:
                    p_ForfaldsDato.Value = BilagsDato.AddDays(8);
                    break;
            }
            SqlParameter p_BetalBetNr = Com.Parameters.Add("@BetalBetNr", SqlDbType.Int);
            p_BetalBetNr.Direction = ParameterDirection.Input;
            // Payment codes are translated by AdmiralBetalingADMCRMConvert: 0 becomes 4, 1 becomes
            // 6, 2 becomes 7 and 3 stays 3. Any other code is stored as -1.
            p_BetalBetNr.Value = AdmiralBetalingADMCRMConvert(Betaling);
            SqlParameter p_BetalBetTxt = Com.Parameters.Add("@BetalBetTxt", SqlDbType.VarChar);
            p_BetalBetTxt.Direction = ParameterDirection.Input;
            p_BetalBetTxt.Value = BetalingsText;

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                // The UPDATE runs through ExecuteReader; only the absence of an exception is
                // checked, not the number of rows changed.
                SqlDataReader rdr = Com.ExecuteReader();
                return true;
            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return false;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>Creates the header on the invoice</summary>
        /// <param name="BilagsNr">A unique number defined by the system BilagsNo in Bilag table</param>
        /// <param name="DebitorNr">Debitornummer</param>
        /// <returns>Returns true if the insert is made</returns>
        private bool CreateFakturatHoved(string BilagsNr, string DebitorNr, int AbbNo, DateTime BilagsDato)
        {
            // Get debitor data from database
            DataTable dtDebitor = new DataTable();
            // Rows[0] is read outside any try block, so a debitor number with no DEBITOR row
            // throws IndexOutOfRangeException to CreateAdmiralInvoice, which does not catch it.
            dtDebitor = Debitor(DebitorNr);
            DebValuta = dtDebitor.Rows[0]["Valuta"].ToString();
            // The standard VAT number is fixed at 0, so GetMomsSats looks up the MOMSKTI row with
            // Nr 0 for the debitor's currency.
            DebStdMomsNr = 0;
            // The direct string cast throws if MomsKode is DBNull, whereas the parameter below
            // uses ToString and would receive "".
            DebMomskode = (string)dtDebitor.Rows[0]["MomsKode"];

            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("INSERT Into FAKHVD (BilagsType,BilagsNr,BilagsDato,MomsKode,StdMomsKtoNr,FakKundeNr,FakKundeNavn,FakKundeAtt,FakKundeAdr1,FakKundeAdr2,FakKundePostNr,  FakKundeBy, FakKundeGruppe, FakKundeFinansKonto, DebPrisKode, BetalBetNr, Valuta, Kurs,Alfa1, ForfaldsDato)  VALUES(@BilagsType,@BilagsNr,@BilagsDato,@MomsKode,@StdMomsKtoNr,@FakKundeNr,@FakKundeNavn,@FakKundeAtt,@FakKundeAdr1,@FakKundeAdr2,@FakKundePostNr,  @FakKundeBy, @FakKundeGruppe, @FakKundeFinansKonto, @DebPrisKode, @BetalBetNr, @Valuta, @Kurs,@Alfa1, @ForfaldsDato)  ", Kon);
            SqlParameter p_BilagsType = Com.Parameters.Add("@BilagsType", SqlDbType.Int);
            p_BilagsType.Direction = ParameterDirection.Input;
            // Type 134 marks the header as not yet finalised; UpdateInvoice later looks for
            // exactly this value and replaces it with 128.
            p_BilagsType.Value = 134;
            SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
            p_BilagsNr.Direction = ParameterDirection.Input;
            p_BilagsNr.Value = BilagsNr;
            SqlParameter p_BilagsDato = Com.Parameters.Add("@BilagsDato", SqlDbType.Date);
            p_BilagsDato.Direction = ParameterDirection.Input;
            p_BilagsDato.Value = BilagsDato;
            SqlParameter p_ForfaldsDato = Com.Parameters.Add("@ForfaldsDato", SqlDbType.Date);
            p_ForfaldsDato.Direction = ParameterDirection.Input;
            // Provisional due date of eight days. UpdateInvoice recomputes it from the payment
            // code once the lines exist.
            p_ForfaldsDato.Value = BilagsDato.AddDays(8);
            SqlParameter p_MomsKode = Com.Parameters.Add("@MomsKode", SqlDbType.VarChar);
            p_MomsKode.Direction = ParameterDirection.Input;
            p_MomsKode.Value = dtDebitor.Rows[0]["MomsKode"].ToString();
            SqlParameter p_StdMomsKode = Com.Parameters.Add("@StdMomsKtoNr", SqlDbType.Int);
            p_StdMomsKode.Direction = ParameterDirection.Input;
            p_StdMomsKode.Value = 0;
            SqlParameter p_FakKundeNr = Com.Parameters.Add("@FakKundeNr", SqlDbType.VarChar);
            p_FakKundeNr.Direction = ParameterDirection.Input;
            p_FakKundeNr.Value = dtDebitor.Rows[0]["DebitorNr"].ToString();
            SqlParameter p_FakKundeNavn = Com.Parameters.Add("@FakKundeNavn", SqlDbType.VarChar);
            p_FakKundeNavn.Direction = ParameterDirection.Input;
            p_FakKundeNavn.Value = dtDebitor.Rows[0]["Navn"].ToString();
            SqlParameter p_FakKundeAtt = Com.Parameters.Add("@FakKundeAtt", SqlDbType.VarChar);
            p_FakKundeAtt.Direction = ParameterDirection.Input;
            p_FakKundeAtt.Value = dtDebitor.Rows[0]["Att"].ToString();
            SqlParameter p_FakKundeAdr1 = Com.Parameters.Add("@FakKundeAdr1", SqlDbType.VarChar);
            p_FakKundeAdr1.Direction = ParameterDirection.Input;
            p_FakKundeAdr1.Value = dtDebitor.Rows[0]["Adresse1"].ToString();
            SqlParameter p_FakKundeAdr2 = Com.Parameters.Add("@FakKundeAdr2", SqlDbType.VarChar);
            p_FakKundeAdr2.Direction = ParameterDirection.Input;
            p_FakKundeAdr2.Value = dtDebitor.Rows[0]["Adresse2"].ToString();
            SqlParameter p_FakKundePostNr = Com.Parameters.Add("@FakKundePostNr", SqlDbType.VarChar);
            p_FakKundePostNr.Direction = ParameterDirection.Input;
            p_FakKundePostNr.Value = dtDebitor.Rows[0]["PostNr"].ToString();
            SqlParameter p_FakKundeBy = Com.Parameters.Add("@FakKundeBy", SqlDbType.VarChar);
            p_FakKundeBy.Direction = ParameterDirection.Input;
            p_FakKundeBy.Value = dtDebitor.Rows[0]["By"].ToString();
            SqlParameter p_FakKundeGruppe = Com.Parameters.Add("@FakKundeGruppe", SqlDbType.Int);
            p_FakKundeGruppe.Direction = ParameterDirection.Input;
            // Unboxing to short requires the Gruppe column to be Int16.
            p_FakKundeGruppe.Value = (short)dtDebitor.Rows[0]["Gruppe"];
            SqlParameter p_FakKundeFinansKonto = Com.Parameters.Add("@FakKundeFinansKonto", SqlDbType.VarChar);
            p_FakKundeFinansKonto.Direction = ParameterDirection.Input;
            // An empty string is stored when no DEBSAKTI range covers the debitor's currency and
            // group.
            p_FakKundeFinansKonto.Value = DebitorSamleKonto(dtDebitor.Rows[0]["Valuta"].ToString(), (short)dtDebitor.Rows[0]["Gruppe"]);
            SqlParameter p_DebPrisKode = Com.Parameters.Add("@DebPrisKode", SqlDbType.Int);
            p_DebPrisKode.Direction = ParameterDirection.Input;
            // Convert.ToInt16 on "" throws FormatException, so a DBNull Priskode or
            // Betalingsbetingelser stops the header insert and the exception reaches the caller.
            p_DebPrisKode.Value = System.Convert.ToInt16(dtDebitor.Rows[0]["Priskode"].ToString());
            SqlParameter p_BetBetNr = Com.Parameters.Add("@BetalBetNr", SqlDbType.Int);
            p_BetBetNr.Direction = ParameterDirection.Input;
            // This value is only the debitor's own terms; UpdateInvoice overwrites BetalBetNr with
            // the converted subscription payment code.
            p_BetBetNr.Value = System.Convert.ToInt16(dtDebitor.Rows[0]["Betalingsbetingelser"].ToString());
            SqlParameter p_Valuta = Com.Parameters.Add("@Valuta", SqlDbType.VarChar);
            p_Valuta.Direction = ParameterDirection.Input;
            p_Valuta.Value = dtDebitor.Rows[0]["Valuta"].ToString();
            SqlParameter p_Kurs = Com.Parameters.Add("@Kurs", SqlDbType.Decimal);
            p_Kurs.Direction = ParameterDirection.Input;
            // The exchange rate is fixed at 100.0 whatever the debitor's currency.
            p_Kurs.Value = 100.0M;
            SqlParameter p_Alfa1 = Com.Parameters.Add("@Alfa1", SqlDbType.VarChar);
            p_Alfa1.Direction = ParameterDirection.Input;
            // Alfa1 carries the subscription number; InvoiceExists and UpdateInvoice both find the
            // header through this column.
            p_Alfa1.Value = AbbNo.ToString();

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                Com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return false;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        private int GetNextLinieNr(string BilagsNr)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT MAX(LinieNr) as LinieNr FROM FAKLIN WHERE BilagsType = 128 AND BilagsNr = @BilagsNr  ", Kon);
            SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
            p_BilagsNr.Direction = ParameterDirection.Input;
            p_BilagsNr.Value = BilagsNr;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            int Nr = 1;
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                Nr = (short)dtREturn.Rows[0]["LinieNr"];
                Nr++;
                return Nr;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return 1;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns the VareNr of the first ARTSKODE row for the time type, or "" when there is
        /// none.
        /// </summary>
        private string GetTimeTypeVareNr(string TimeType)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM ARTSKODE WHERE TimeType = @TimeType  ", Kon);
            SqlParameter p_TimeType = Com.Parameters.Add("@TimeType", SqlDbType.VarChar);
            p_TimeType.Direction = ParameterDirection.Input;
            p_TimeType.Value = TimeType;


            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string fiNr = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                fiNr = dtREturn.Rows[0]["VareNr"].ToString();
                return fiNr;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return fiNr;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns MomsPct of the MOMSKTI row for the currency and number, or 0 when the lookup
        /// finds nothing or fails. A 0 rate gives every line a VAT amount of zero.
        /// </summary>
        private decimal GetMomsSats(string valuta, int Momskode)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM MOMSKTI WHERE Valuta = @Valuta AND Nr = @Nr  ", Kon);
            SqlParameter p_Valuta = Com.Parameters.Add("@Valuta", SqlDbType.VarChar);
            p_Valuta.Direction = ParameterDirection.Input;
            p_Valuta.Value = valuta;
            SqlParameter p_Nr = Com.Parameters.Add("@Nr", SqlDbType.Int);
            p_Nr.Direction = ParameterDirection.Input;
            p_Nr.Value = Momskode;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            decimal Momssats = 0.00M;
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                Momssats = (decimal)dtREturn.Rows[0]["MomsPct"];
                return Momssats;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return Momssats;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// SUM ignores the NULL Ialt of text lines. If there are no item lines at all, SUM returns
        /// NULL, the cast throws, and the method returns 0.
        /// </summary>
        private decimal GetSubTotal(string BilagsNr)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT SUM(ialt) as Subtotal FROM FAKLIN WHERE BilagsType = 128 AND  BilagsNr = @BilagsNr  ", Kon);
            SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
            p_BilagsNr.Direction = ParameterDirection.Input;
            p_BilagsNr.Value = BilagsNr;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            decimal Subtotal = 0.00M;
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                Subtotal = (decimal)dtREturn.Rows[0]["Subtotal"];
                return Subtotal;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return Subtotal;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Adds up the per-line VAT stored by CreateFakturaLinie. A NULL sum or a failed query
        /// returns 0.
        /// </summary>
        private decimal GetMomsTotal(string BilagsNr)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT SUM(Moms) as Momstotal FROM FAKLIN WHERE BilagsType = 128 AND  BilagsNr = @BilagsNr  ", Kon);
            SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
            p_BilagsNr.Direction = ParameterDirection.Input;
            p_BilagsNr.Value = BilagsNr;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            decimal Momstotal = 0.00M;
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                Momstotal = (decimal)dtREturn.Rows[0]["Momstotal"];
                return Momstotal;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return Momstotal;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// Returns the VareNr of the AbbType row with this id, or "" when there is none.
        /// </summary>
        private string GetAbbTypeVareNr(int AbbType)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("SELECT * FROM AbbType WHERE Id = @AbbType  ", Kon);
            SqlParameter p_AbbType = Com.Parameters.Add("@AbbType", SqlDbType.Int);
            p_AbbType.Direction = ParameterDirection.Input;
            p_AbbType.Value = AbbType;

            SqlDataReader rdr;
            DataTable dtREturn = new DataTable();
            string fiNr = "";
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                rdr = Com.ExecuteReader();
                dtREturn.Load(rdr);
                fiNr = dtREturn.Rows[0]["VareNr"].ToString();
                return fiNr;

            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return fiNr;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// type 0 writes a priced item line and any other value writes a text line. abbtype is an
        /// item number, not a type id. Both branches take LinieNr from GetNextLinieNr, so lines
        /// must be inserted one after another to receive distinct numbers.
        /// </summary>
        private bool CreateFakturaLinie(string BilagsNr, string debitornr, DateTime Dato, int type, string abbtype, string tekst, decimal antal, decimal pris, decimal rabat, decimal ialt)
        {
            SqlCommand Com = new SqlCommand();
            DataTable dtt = new DataTable();
            // Uses the debitor settings left by CreateFakturatHoved; the rate is looked up even
            // for text lines, which do not store it.
            decimal Momssats = GetMomsSats(DebValuta, DebStdMomsNr);
            // For example, ialt 200 at a rate of 25 gives a VAT amount of 50.
            decimal Momsbelob = (ialt * Momssats) / 100M;
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            if (type == 0)
            {
                Com = new SqlCommand("INSERT Into FAKLIN (BilagsType,BilagsNr,LinieNr,LinieType,VareNr,Betegnelse,Antal,RabatPct,Pris,Ialt,VareMomsKode,VareGruppe, MomsPct, Moms,  VareKøbsPris, VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr, DebitorNr, LeveringsDato, BilagsDato, LagerKode,SnBnKode)  VALUES(@BilagsType,@BilagsNr,@LinieNr,@LinieType,@VareNr,@Betegnelse,@Antal,@RabatPct,@Pris,@Ialt,@VareMomsKode,@VareGruppe, @MomsPct, @Moms,  @VareKøbsPris, @VareSalgFinansNr, @VareForbrugFinansNr, @LagerFinansNr, @DebitorNr, @LeveringsDato, @BilagsDato, @LagerKode,@SnBnKode)  ", Kon);
                SqlParameter p_BilagsType = Com.Parameters.Add("@BilagsType", SqlDbType.Int);
                p_BilagsType.Direction = ParameterDirection.Input;
                p_BilagsType.Value = 128;
                SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
                p_BilagsNr.Direction = ParameterDirection.Input;
                p_BilagsNr.Value = BilagsNr;
                SqlParameter p_LinieNr = Com.Parameters.Add("@LinieNr", SqlDbType.Int);
                p_LinieNr.Direction = ParameterDirection.Input;
                p_LinieNr.Value = GetNextLinieNr(BilagsNr);
                SqlParameter p_LinieType = Com.Parameters.Add("@LinieType", SqlDbType.Int);
                p_LinieType.Direction = ParameterDirection.Input;
                p_LinieType.Value = type;
                dtt = Vare(abbtype);
                // Exactly one matching item is required. Zero rows, including those returned for
                // an empty abbtype, or several rows switch to the item numbered 9999999. If that
                // item is also missing, Rows[0] throws outside the try block and the exception
                // reaches the caller.
                if (dtt.Rows.Count == 1)
                {
                    SqlParameter p_VareNr = Com.Parameters.Add("@VareNr", SqlDbType.VarChar);
                    p_VareNr.Direction = ParameterDirection.Input;
                    p_VareNr.Value = dtt.Rows[0]["VareNr"].ToString();
                }
                else
                {
                    dtt = Vare("9999999");
                    SqlParameter p_VareNr = Com.Parameters.Add("@VareNr", SqlDbType.VarChar);
                    p_VareNr.Direction = ParameterDirection.Input;
                    p_VareNr.Value = dtt.Rows[0]["VareNr"].ToString();
                }
                SqlParameter p_Betegnelse = Com.Parameters.Add("@Betegnelse", SqlDbType.VarChar);
                p_Betegnelse.Direction = ParameterDirection.Input;
                p_Betegnelse.Value = tekst;
                SqlParameter p_Antal = Com.Parameters.Add("@Antal", SqlDbType.Decimal);
                p_Antal.Direction = ParameterDirection.Input;
                p_Antal.Value = antal;
                SqlParameter p_RabatPct = Com.Parameters.Add("@RabatPct", SqlDbType.Decimal);
                p_RabatPct.Direction = ParameterDirection.Input;
                p_RabatPct.Value = rabat;
                SqlParameter p_Pris = Com.Parameters.Add("@Pris", SqlDbType.Decimal);
                p_Pris.Direction = ParameterDirection.Input;
                p_Pris.Value = pris;
                SqlParameter p_Ialt = Com.Parameters.Add("@Ialt", SqlDbType.Decimal);
                p_Ialt.Direction = ParameterDirection.Input;
                p_Ialt.Value = ialt;
                SqlParameter p_VareMomsKode = Com.Parameters.Add("@VareMomsKode", SqlDbType.VarChar);
                p_VareMomsKode.Direction = ParameterDirection.Input;
                // From here on, VAT code, group, cost price, stock code and serial code come from
                // whichever item row was chosen above, the fallback included.
                p_VareMomsKode.Value = dtt.Rows[0]["SalgsMomsKode"].ToString();
                SqlParameter p_VareGruppe = Com.Parameters.Add("@VareGruppe", SqlDbType.Int);
                p_VareGruppe.Direction = ParameterDirection.Input;
                p_VareGruppe.Value = (short)dtt.Rows[0]["Gruppe"];
                SqlParameter p_VareKøbsPris = Com.Parameters.Add("@VareKøbsPris", SqlDbType.Decimal);
                p_VareKøbsPris.Direction = ParameterDirection.Input;
                p_VareKøbsPris.Value = (decimal)dtt.Rows[0]["KostPris"];
                SqlParameter p_VareSalgFinansNr = Com.Parameters.Add("@VareSalgFinansNr", SqlDbType.VarChar);
                p_VareSalgFinansNr.Direction = ParameterDirection.Input;
                // Account lookups pass debitor group 0, so only DEBVAKON ranges that include group
                // 0 can match.
                p_VareSalgFinansNr.Value = VareSalgsKonto((short)dtt.Rows[0]["Gruppe"], 0);
                SqlParameter p_VareForbrugFinansNr = Com.Parameters.Add("@VareForbrugFinansNr", SqlDbType.VarChar);
                p_VareForbrugFinansNr.Direction = ParameterDirection.Input;
                p_VareForbrugFinansNr.Value = VareForbrugsKonto((short)dtt.Rows[0]["Gruppe"], 0);
                SqlParameter p_LagerFinansNr = Com.Parameters.Add("@LagerFinansNr", SqlDbType.VarChar);
                p_LagerFinansNr.Direction = ParameterDirection.Input;
                p_LagerFinansNr.Value = LagerKonto((short)dtt.Rows[0]["Gruppe"], 0);
                SqlParameter p_DebitorNr = Com.Parameters.Add("@DebitorNr", SqlDbType.Int);
                p_DebitorNr.Direction = ParameterDirection.Input;
                // The debitor number is sent as an Int parameter. Non-numeric text fails when the
                // command runs, inside the try block, and the method returns false.
                p_DebitorNr.Value = debitornr;
                SqlParameter p_LeveringsDato = Com.Parameters.Add("@LeveringsDato", SqlDbType.Date);
                p_LeveringsDato.Direction = ParameterDirection.Input;
                p_LeveringsDato.Value = Dato.Date;
                SqlParameter p_BilagsDato = Com.Parameters.Add("@BilagsDato", SqlDbType.Date);
                p_BilagsDato.Direction = ParameterDirection.Input;
                // Dato is passed with its time of day, but the Date parameter type stores only the
                // date, as LeveringsDato does explicitly.
                p_BilagsDato.Value = Dato;
                SqlParameter p_LagerKode = Com.Parameters.Add("@LagerKode", SqlDbType.VarChar);
                p_LagerKode.Direction = ParameterDirection.Input;
                p_LagerKode.Value = (string)dtt.Rows[0]["LagerKode"];
                SqlParameter p_SnBnKode = Com.Parameters.Add("@SnBnKode", SqlDbType.Int);
                p_SnBnKode.Direction = ParameterDirection.Input;
                p_SnBnKode.Value = (short)dtt.Rows[0]["SerieNrKode"];
                SqlParameter p_MomsPct = Com.Parameters.Add("@MomsPct", SqlDbType.Decimal);
                p_MomsPct.Direction = ParameterDirection.Input;
                p_MomsPct.Value = Momssats;
                SqlParameter p_Moms = Com.Parameters.Add("@Moms", SqlDbType.Decimal);
                p_Moms.Direction = ParameterDirection.Input;
                p_Moms.Value = Momsbelob;
            }
            else
            {
                Com = new SqlCommand("INSERT Into FAKLIN (BilagsType,BilagsNr,LinieNr,LinieType,VareNr,Betegnelse, BilagsDato)  VALUES(@BilagsType,@BilagsNr,@LinieNr,@LinieType,@VareNr,@Betegnelse, @BilagsDato)  ", Kon);
                SqlParameter p_BilagsType = Com.Parameters.Add("@BilagsType", SqlDbType.Int);
                p_BilagsType.Direction = ParameterDirection.Input;
                p_BilagsType.Value = 128;
                SqlParameter p_BilagsNr = Com.Parameters.Add("@BilagsNr", SqlDbType.VarChar);
                p_BilagsNr.Direction = ParameterDirection.Input;
                p_BilagsNr.Value = BilagsNr;
                SqlParameter p_LinieNr = Com.Parameters.Add("@LinieNr", SqlDbType.Int);
                p_LinieNr.Direction = ParameterDirection.Input;
                p_LinieNr.Value = GetNextLinieNr(BilagsNr);
                SqlParameter p_LinieType = Com.Parameters.Add("@LinieType", SqlDbType.Int);
                p_LinieType.Direction = ParameterDirection.Input;
                // LinieType is written as 1 whatever non-zero type was passed; the line has no
                // item number, and its amount columns are left to their database defaults.
                p_LinieType.Value = 1;
                SqlParameter p_VareNr = Com.Parameters.Add("@VareNr", SqlDbType.VarChar);
                p_VareNr.Direction = ParameterDirection.Input;
                p_VareNr.Value = "";
                SqlParameter p_Betegnelse = Com.Parameters.Add("@Betegnelse", SqlDbType.VarChar);
                p_Betegnelse.Direction = ParameterDirection.Input;
                p_Betegnelse.Value = tekst;
                SqlParameter p_BilagsDato = Com.Parameters.Add("@BilagsDato", SqlDbType.Date);
                p_BilagsDato.Direction = ParameterDirection.Input;
                p_BilagsDato.Value = Dato.Date;
            }
            try
            {
                Kon.Open();
                Com.Connection = Kon;
                Com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return false;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        public static bool SetNextPeriod(int Id, int Interval, DateTime OpkDato)
        {
            SqlConnection Kon = new SqlConnection(DatabaseAll.GetConnectionString(""));
            SqlCommand Com = new SqlCommand("UPDATE ServiceKartotek Set SidsteDoneDato = @LastInvoice, NextDate = @NextInvoice WHERE Id = @Id ", Kon);
            SqlParameter p_Id = Com.Parameters.Add("@Id", SqlDbType.Int);
            p_Id.Direction = ParameterDirection.Input;
            p_Id.Value = Id;
            SqlParameter p_LasttInvoice = Com.Parameters.Add("@LastInvoice", SqlDbType.Date);
            p_LasttInvoice.Direction = ParameterDirection.Input;
            p_LasttInvoice.Value = OpkDato;
            SqlParameter p_NextInvoice = Com.Parameters.Add("@NextInvoice", SqlDbType.Date);
            p_NextInvoice.Direction = ParameterDirection.Input;
            switch (Interval)
            {
                case 0:
                    p_NextInvoice.Value = OpkDato.AddMonths(1);
                    break;
                case 1:
                    p_NextInvoice.Value = OpkDato.AddMonths(3);
                    break;
                case 2:
                    p_NextInvoice.Value = OpkDato.AddMonths(6);
                    break;
                case 3:
                    p_NextInvoice.Value = OpkDato.AddYears(1);
                    break;

                case 4:
                    p_NextInvoice.Value = OpkDato.AddDays(7);
                    break;

                case 5:
                    p_NextInvoice.Value = OpkDato.AddDays(14);
                    break;

                case 6:
                    p_NextInvoice.Value = OpkDato.AddDays(21);
                    break;

                case 7:
                    p_NextInvoice.Value = OpkDato.AddMonths(2);
                    break;

                case 8:
                    p_NextInvoice.Value = OpkDato.AddMonths(4);
                    break;

                case 9:
                    p_NextInvoice.Value = OpkDato.AddYears(2);
                    break;

                case 10:
                    p_NextInvoice.Value = OpkDato.AddYears(3);
                    break;


            }

            try
            {
                Kon.Open();
                Com.Connection = Kon;
                // Only the absence of an exception counts as success; an Id with no
                // ServiceKartotek row still returns true.
                SqlDataReader rdr = Com.ExecuteReader();
                return true;
            }
            catch (Exception ex)
            {
                string pp = ex.Message;
                return false;
            }
            finally
            {
                Kon.Close();
                Com.Dispose();
            }
        }

        /// <summary>
        /// The last day of the period that starts on StartDato: the day before the next start that
        /// SetNextPeriod gives for the same interval code. An unknown code gives StartDato.
        /// </summary>
        public static DateTime GetPeriodEndDate(int Interval, DateTime StartDato)
        {
            switch (Interval)
            {
                // For example, monthly from day 1 ends on the last day of the same month. The
                // day-based codes add one day fewer than SetNextPeriod, so code 4 ends six days
                // after the start.
                case 0: return StartDato.AddMonths(1).AddDays(-1);
                case 1: return StartDato.AddMonths(3).AddDays(-1);
                case 2: return StartDato.AddMonths(6).AddDays(-1);
                case 3: return StartDato.AddYears(1).AddDays(-1);
                case 4: return StartDato.AddDays(6);
                case 5: return StartDato.AddDays(13);
                case 6: return StartDato.AddDays(20);
                case 7: return StartDato.AddMonths(2).AddDays(-1);
                case 8: return StartDato.AddMonths(4).AddDays(-1);
                case 9: return StartDato.AddYears(2).AddDays(-1);
                case 10: return StartDato.AddYears(3).AddDays(-1);
                default: return StartDato;
            }
        }

        /// <summary>
        /// Translates the subscription payment code into the number stored in FAKHVD.BetalBetNr.
        /// The four codes 0 to 3 that UpdateInvoice turns into due dates are the only ones with a
        /// mapping.
        /// </summary>
        private int AdmiralBetalingADMCRMConvert(int ADMBetalEnum)
        {
            // Codes outside 0 to 3 keep this -1 and are stored as such.
            int ADMCRMBetalNr = -1;
            switch (ADMBetalEnum)
            {
                case 0:
                    ADMCRMBetalNr = 4;
                    break;
                case 1:
                    ADMCRMBetalNr = 6;
                    break;
                case 2:
                    ADMCRMBetalNr = 7;
                    break;
                case 3:
                    ADMCRMBetalNr = 3;
                    break;
            }

            return ADMCRMBetalNr;
        }

    }
}
