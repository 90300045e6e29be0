/*
 * Reads and writes rows of the Finansposter table for the company in GlobalVar.ActiveId, which
 * every insert and query binds as @Company. The two insert methods run on the connection and
 * transaction held in GlobalVar, so the caller must open that connection and begin the transaction
 * first, and commit or roll back afterwards. Each read method opens the shared sqlconnect field,
 * loads a DataReader into a new DataTable or reads one summed value, and disconnects in a finally
 * block. Failures are logged and come back as false, the DataTable created before the query, or a
 * zero balance, instead of an exception.
 */
namespace Landaro.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.Utilities;
    using Landaro.Utilities.Database;

    public class DBFinansposter
    {
        /// <summary>
        /// Error log written under the application's base directory; every catch block below writes
        /// the exception message and then the SQL text, so each failure gives two log lines.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// One connection wrapper shared by every read method: each one calls connect() before
        /// executing and disConnect() in its finally block, so two reads on the same instance must
        /// not overlap.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Inserts one finance line built from Finpost and returns true when ExecuteNonQuery
        /// succeeds or false after a message box and two log lines. It does not open, commit or
        /// roll back anything itself, so the row only becomes permanent when the caller commits
        /// GlobalVar.Transaction. It writes no MomsPct column; create_finance_record below is the
        /// variant that stores it.
        /// </summary>
        public bool OpretFinansPost(FinanceTransActions Finpost)
        {
            // The command is bound to the shared transaction-tracking connection and its open
            // transaction. Closed is written as the literal 0, so every new line starts out open.
            // Each @name in VALUES must have a matching parameter added below, or execution fails
            // on the missing one.
            SqlCommand sqlIudCommand = new SqlCommand("Insert Into Finansposter (Company, Dato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, PostType, PosteringsListeNr, Closed, Eksternt_BilagsNr, TransAkt, MomsKode, AppUsers_id, unique_guid, line_post_type, proj_hvd_id, art_id, employee_id) VALUES(@Company, @Dato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @PostType, @PosteringsListeNr, 0, @EksterntBilagsNr, @TransAkt, @MomsKode, @AppUsers_id, @unique_guid, @line_post_type, @proj_hvd_id, @art_id, @employee_id) ", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            // The company always comes from the active company in GlobalVar and never from
            // Finpost, so a line is filed under whichever company is active at the moment of the
            // call.
            pCompany.Value = GlobalVar.ActiveId;
            SqlParameter pDato = sqlIudCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            pDato.Direction = ParameterDirection.Input;
            pDato.Value = Finpost.Dato;
            SqlParameter pBilagsNr = sqlIudCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            pBilagsNr.Direction = ParameterDirection.Input;
            pBilagsNr.Value = Finpost.BilagsNr;
            SqlParameter pdoc_type = sqlIudCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            pdoc_type.Direction = ParameterDirection.Input;
            pdoc_type.Value = Finpost.doc_type;
            // Text columns are added without a size, so ADO.NET infers the length from the value
            // it is given.
            SqlParameter pTekst = sqlIudCommand.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            pTekst.Direction = ParameterDirection.Input;
            pTekst.Value = Finpost.Tekst;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = Finpost.KontoNr;
            // Amount columns in the book currency (RV) and in the line's own currency (VAL), with
            // Kurs as the rate between them, are passed as decimals with no precision set, so the
            // column definition decides the rounding.
            SqlParameter pBelobRV = sqlIudCommand.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            pBelobRV.Direction = ParameterDirection.Input;
            pBelobRV.Value = Finpost.BelobRV;
            SqlParameter pMomsbelobRV = sqlIudCommand.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            pMomsbelobRV.Direction = ParameterDirection.Input;
            pMomsbelobRV.Value = Finpost.MomsbelobRV;
            SqlParameter pValuta = sqlIudCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            pValuta.Direction = ParameterDirection.Input;
            pValuta.Value = Finpost.Valuta;
            SqlParameter pBelobVAL = sqlIudCommand.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            pBelobVAL.Direction = ParameterDirection.Input;
            pBelobVAL.Value = Finpost.BelobVAL;
            SqlParameter pMomsbelobVAL = sqlIudCommand.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            pMomsbelobVAL.Direction = ParameterDirection.Input;
            pMomsbelobVAL.Value = Finpost.MomsbelobVAL;
            SqlParameter pKurs = sqlIudCommand.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            pKurs.Direction = ParameterDirection.Input;
            pKurs.Value = Finpost.Kurs;
            SqlParameter pPostType = sqlIudCommand.Parameters.Add("@PostType", System.Data.SqlDbType.VarChar);
            pPostType.Direction = ParameterDirection.Input;
            pPostType.Value = Finpost.PostType;
            SqlParameter pPosteringsListeNr = sqlIudCommand.Parameters.Add("@PosteringsListeNr", System.Data.SqlDbType.VarChar);
            pPosteringsListeNr.Direction = ParameterDirection.Input;
            pPosteringsListeNr.Value = Finpost.PosteringsListeNr;
            SqlParameter pDim = sqlIudCommand.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            pDim.Direction = ParameterDirection.Input;
            pDim.Value = Finpost.Dim;
            SqlParameter pEksterntBilagsNr = sqlIudCommand.Parameters.Add("@EksterntBilagsNr", System.Data.SqlDbType.VarChar);
            pEksterntBilagsNr.Direction = ParameterDirection.Input;
            pEksterntBilagsNr.Value = Finpost.EksterntBilagsNr;
            SqlParameter pTransAkt = sqlIudCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            pTransAkt.Direction = ParameterDirection.Input;
            pTransAkt.Value = Finpost.TransAkt;
            SqlParameter pMomsKode = sqlIudCommand.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            pMomsKode.Direction = ParameterDirection.Input;
            // A null VAT code would not be accepted as a parameter value, so it is turned into
            // DBNull.Value and stored as SQL NULL; any other value is sent as an Int.
            pMomsKode.Value = Finpost.MomsKode == null ? (object)DBNull.Value : Finpost.MomsKode;
            SqlParameter pAppUsers_id = sqlIudCommand.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            pAppUsers_id.Direction = ParameterDirection.Input;
            pAppUsers_id.Value = Finpost.AppUsers_id;
            SqlParameter punique_guid = sqlIudCommand.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            punique_guid.Direction = ParameterDirection.Input;
            // The GUID is stored as its text form, for example 32 hex digits in hyphenated groups,
            // so lookups on unique_guid must compare against that same string format.
            punique_guid.Value = Finpost.unique_guid.ToString();
            SqlParameter pline_post_type = sqlIudCommand.Parameters.Add("@line_post_type", System.Data.SqlDbType.VarChar);
            pline_post_type.Direction = ParameterDirection.Input;
            pline_post_type.Value = Finpost.line_post_type;
            SqlParameter pproj_hvd_id = sqlIudCommand.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            pproj_hvd_id.Direction = ParameterDirection.Input;
            pproj_hvd_id.Value = Finpost.proj_hvd_id;
            
            SqlParameter part_id = sqlIudCommand.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            part_id.Direction = ParameterDirection.Input;
            part_id.Value = Finpost.art_id;
            
            SqlParameter pemployee_id = sqlIudCommand.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            pemployee_id.Direction = ParameterDirection.Input;
            pemployee_id.Value = Finpost.employee_id;
            

            try
            {
                // Reassigns the same connection already given to the constructor; the command
                // keeps GlobalVar.Transaction, which SqlCommand needs when the connection has a
                // pending transaction.
                sqlIudCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
              
                // Runs inside the caller's transaction, so a failure here leaves that transaction
                // open for the caller to roll back; this method only reports false.
                sqlIudCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                // Shows an error dialog to the user before logging, so this call blocks until the
                // dialog is closed.
                MessageBox.Show("FEJL\n\rDBFinansposter | OpretFinansPost\n\r" + e.Message);
                objWLF.WriteToErrorFile("Create FinansTransaction: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return false;
            }
        }

        /// <summary>
        /// Same insert as OpretFinansPost plus a MomsPct column filled from Finpost.MomsPct, so the
        /// stored line keeps the VAT percentage beside the VAT code. It has the same preconditions:
        /// GlobalVar's connection open and its transaction begun, with the caller committing or
        /// rolling back afterwards.
        /// </summary>
        public bool create_finance_record(FinanceTransActions Finpost)
        {
            // Column list and VALUES list must stay in the same order; MomsPct sits right after
            // MomsKode in both.
            SqlCommand sqlIudCommand = new SqlCommand("Insert Into Finansposter (Company, Dato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, PostType, PosteringsListeNr, Closed, Eksternt_BilagsNr, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, line_post_type, proj_hvd_id, art_id, employee_id) VALUES(@Company, @Dato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @PostType, @PosteringsListeNr, 0, @EksterntBilagsNr, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @line_post_type, @proj_hvd_id, @art_id, @employee_id) ", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = GlobalVar.ActiveId;
            SqlParameter pDato = sqlIudCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            pDato.Direction = ParameterDirection.Input;
            pDato.Value = Finpost.Dato;
            SqlParameter pBilagsNr = sqlIudCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            pBilagsNr.Direction = ParameterDirection.Input;
            pBilagsNr.Value = Finpost.BilagsNr;
            SqlParameter pdoc_type = sqlIudCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            pdoc_type.Direction = ParameterDirection.Input;
            pdoc_type.Value = Finpost.doc_type;
            SqlParameter pTekst = sqlIudCommand.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            pTekst.Direction = ParameterDirection.Input;
            pTekst.Value = Finpost.Tekst;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = Finpost.KontoNr;
            SqlParameter pBelobRV = sqlIudCommand.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            pBelobRV.Direction = ParameterDirection.Input;
            pBelobRV.Value = Finpost.BelobRV;
            SqlParameter pMomsbelobRV = sqlIudCommand.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            pMomsbelobRV.Direction = ParameterDirection.Input;
            pMomsbelobRV.Value = Finpost.MomsbelobRV;
            SqlParameter pValuta = sqlIudCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            pValuta.Direction = ParameterDirection.Input;
            pValuta.Value = Finpost.Valuta;
            SqlParameter pBelobVAL = sqlIudCommand.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            pBelobVAL.Direction = ParameterDirection.Input;
            pBelobVAL.Value = Finpost.BelobVAL;
            SqlParameter pMomsbelobVAL = sqlIudCommand.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            pMomsbelobVAL.Direction = ParameterDirection.Input;
            pMomsbelobVAL.Value = Finpost.MomsbelobVAL;
            SqlParameter pKurs = sqlIudCommand.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            pKurs.Direction = ParameterDirection.Input;
            pKurs.Value = Finpost.Kurs;
            SqlParameter pPostType = sqlIudCommand.Parameters.Add("@PostType", System.Data.SqlDbType.VarChar);
            pPostType.Direction = ParameterDirection.Input;
            pPostType.Value = Finpost.PostType;
            SqlParameter pPosteringsListeNr = sqlIudCommand.Parameters.Add("@PosteringsListeNr", System.Data.SqlDbType.VarChar);
            pPosteringsListeNr.Direction = ParameterDirection.Input;
            pPosteringsListeNr.Value = Finpost.PosteringsListeNr;
            SqlParameter pDim = sqlIudCommand.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            pDim.Direction = ParameterDirection.Input;
            pDim.Value = Finpost.Dim;
            SqlParameter pEksterntBilagsNr = sqlIudCommand.Parameters.Add("@EksterntBilagsNr", System.Data.SqlDbType.VarChar);
            pEksterntBilagsNr.Direction = ParameterDirection.Input;
            pEksterntBilagsNr.Value = Finpost.EksterntBilagsNr;
            SqlParameter pTransAkt = sqlIudCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            pTransAkt.Direction = ParameterDirection.Input;
            pTransAkt.Value = Finpost.TransAkt;
            SqlParameter pMomsKode = sqlIudCommand.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            pMomsKode.Direction = ParameterDirection.Input;
            // A null VAT code becomes SQL NULL, as in the other insert.
            pMomsKode.Value = Finpost.MomsKode == null ? (object)DBNull.Value : Finpost.MomsKode;
            SqlParameter pMomsPct = sqlIudCommand.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
            pMomsPct.Direction = ParameterDirection.Input;
            // Stored as a decimal with no precision given on the parameter, so the column's own
            // scale decides how a value such as 25.5 is kept.
            pMomsPct.Value = Finpost.MomsPct;
            SqlParameter pAppUsers_id = sqlIudCommand.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            pAppUsers_id.Direction = ParameterDirection.Input;
            pAppUsers_id.Value = Finpost.AppUsers_id;
            SqlParameter punique_guid = sqlIudCommand.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            punique_guid.Direction = ParameterDirection.Input;
            punique_guid.Value = Finpost.unique_guid.ToString();
            SqlParameter pline_post_type = sqlIudCommand.Parameters.Add("@line_post_type", System.Data.SqlDbType.VarChar);
            pline_post_type.Direction = ParameterDirection.Input;
            pline_post_type.Value = Finpost.line_post_type;
            SqlParameter pproj_hvd_id = sqlIudCommand.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            pproj_hvd_id.Direction = ParameterDirection.Input;
            pproj_hvd_id.Value = Finpost.proj_hvd_id;

            SqlParameter part_id = sqlIudCommand.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            part_id.Direction = ParameterDirection.Input;
            part_id.Value = Finpost.art_id;

            SqlParameter pemployee_id = sqlIudCommand.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            pemployee_id.Direction = ParameterDirection.Input;
            pemployee_id.Value = Finpost.employee_id;
            

            try
            {
                // The command keeps the transaction given in its constructor; only the connection
                // is set again.
                sqlIudCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;

                sqlIudCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                // The dialog and log text name OpretFinansPost as well, so log entries from both
                // insert methods read the same.
                MessageBox.Show("FEJL\n\rDBFinansposter | OpretFinansPost\n\r" + e.Message);
                objWLF.WriteToErrorFile("Create FinansTransaction: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return false;
            }
        }
        
        /// <summary>
        /// Returns every line of the active company with the given voucher number, document type
        /// and post type, newest Dato first. All four filters must match together, so a line with
        /// the right voucher number but another doc_type is left out. On error the empty DataTable
        /// is returned, so callers cannot tell a failure from no matches except through the log.
        /// </summary>
        public DataTable GetPosterByBilagsNr(int _BilagsNr, int _doc_type, string _PostType)
        {
            // The parameter names @BilagsNo and @PType differ from the column names; the
            // Parameters.Add calls below must use exactly these names.
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter Where Company=@Company AND BilagsNr=@BilagsNo AND PostType=@PType AND doc_type = @doc_type ORDER BY Dato DESC ", sqlconnect.sqlCon);
            
            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pBilagsNr = sqlIudCommand.Parameters.Add("@BilagsNo", System.Data.SqlDbType.Int);
            pBilagsNr.Direction = ParameterDirection.Input;
            pBilagsNr.Value = _BilagsNr;
            SqlParameter pPostType = sqlIudCommand.Parameters.Add("@PType", System.Data.SqlDbType.VarChar);
            pPostType.Direction = ParameterDirection.Input;
            pPostType.Value = _PostType;

            SqlParameter pdoc_type = sqlIudCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            pdoc_type.Direction = ParameterDirection.Input;
            pdoc_type.Value = _doc_type;
           
            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                // connect() must run before ExecuteReader; the finally block always calls
                // disConnect(), whether the load succeeds or throws.
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();
                // Load reads the whole reader and builds columns from the result schema, so the
                // table has one column per Finansposter column.
                dt.Load(dr);
                
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns all lines for one account number in the active company, newest first, with no
        /// date or voucher filter. Voucher number 0 lines are included here, unlike
        /// GetKontoSaldo(string), which sums only BilagsNr above 0.
        /// </summary>
        public DataTable GetPoster(string KontoNummer)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter Where Company = @Company and KontoNr = @KontoNr Order By Dato Desc ", sqlconnect.sqlCon);
            
            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;

            SqlDataReader dr;
            DataTable dt = new DataTable();
            // Naming the table lets it be used by that name, for example inside a DataSet or when
            // written as XML.
            dt.TableName = "Finansposter";
            dt.AcceptChanges();

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();
                
                dt.Load(dr);
              
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Sums BelobRV over every date for one account, counting only lines whose voucher number
        /// is above 0. Any exception, including a failed cast of the summed value, is logged and
        /// the initial 0 is returned, so 0 can mean either a true zero balance or a failure.
        /// </summary>
        public Decimal GetKontoSaldo(string KontoNummer)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT SUM(BelobRV) as Saldo FROM Finansposter Where Company = @Company and KontoNr = @KontoNr AND BilagsNr>0", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;
           

            SqlDataReader dr;
            DataTable dt = new DataTable();

            decimal saldo;
            saldo = 0;
            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

              
                dt.Load(dr);
                // SUM returns a single row, so Rows[0] is the only row; the value is cast straight
                // to decimal.
                saldo = (decimal)dt.Rows[0]["Saldo"];

                return saldo;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanssum: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return saldo;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Sums BelobRV for one account between two dates, both ends included, and unlike the
        /// overload above it counts voucher number 0 lines as well. ISNULL turns the sum of an
        /// empty range into 0, so no matches give a plain 0 instead of a null value.
        /// </summary>
        public Decimal GetKontoSaldo(string KontoNummer, DateTime FraDato, DateTime TilDato)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato)",  sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;

            // Only the date part is passed as a Date parameter. A TilDato at 23:59 is first cut to
            // midnight, yet Between on dates still takes in every line dated that day.
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = Convert.ToDateTime(TilDato.Date);
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = Convert.ToDateTime(FraDato.Date);


            SqlDataReader dr;
            DataTable dt = new DataTable();

            decimal saldo;
            saldo = 0;
            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
                // The alias is SALDO in capitals here; DataTable column lookups by name ignore
                // case when there is no exact match, so "Saldo" would also find it.
                saldo = (decimal)dt.Rows[0]["SALDO"];

                return saldo;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanssum: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return saldo;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Sums BelobRV for one account with the start tested against Dato, inclusive, and the end
        /// tested against cdate, exclusive, so the two bounds look at different columns. Both dates
        /// keep their full time of day, and ISNULL makes an empty selection return 0.
        /// </summary>
        public Decimal get_konto_saldo_bogf(string KontoNummer, DateTime FraDato, DateTime TilDato)
        {

            // The ISO form with a T between date and time, for example 14:30:00 after the date, is
            // read by SQL Server the same way under any language setting, and the VarChar
            // parameter is converted when compared with the date columns.
            string dateFrom = FraDato.ToString("yyyy-MM-ddTHH:mm:ss");
            string dateTo = TilDato.ToString("yyyy-MM-ddTHH:mm:ss");

            string soegning = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato >= @FraDato AND cdate < @TilDato)";
            SqlCommand sqlIudCommand = new SqlCommand(soegning, sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;
            // Unlike the overloads above, the times are sent as text, so a TilDato of 14:30 only
            // counts lines whose cdate is before 14:30 on that day.
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.VarChar);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = dateFrom;
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.VarChar);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = dateTo;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            decimal saldo;
            saldo = 0;
            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
                saldo = (decimal)dt.Rows[0]["SALDO"];

                return saldo;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanssum: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return saldo;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns every Finansposter line of the active company with no filter and no ORDER BY, so
        /// row order is whatever the server returns.
        /// </summary>
        public DataTable GeAlletPoster()
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter Where Company = @Company ", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);

              
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Same rows as GeAlletPoster, sorted by Dato from oldest to newest; lines on the same date
        /// have no set order.
        /// </summary>
        public DataTable GeAlletPosterByDate()
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter Where Company = @Company Order By Dato Asc  ", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);

               
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Sums BelobRV over every account of the active company for all dates strictly before
        /// Primo and returns it as a one-row table with the column PrimoSaldo. A Primo value
        /// exactly on a line's date leaves that line out. When no line is earlier, SUM gives SQL
        /// NULL, so the single cell holds DBNull and callers must test for it before converting.
        /// </summary>
        public DataTable GePrimoSaldo(DateTime Primo)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT SUM(BelobRV) As PrimoSaldo FROM Finansposter Where Company = @Company And Dato < @Dato ", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pDato = sqlIudCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            pDato.Direction = ParameterDirection.Input;
            // Sent as a Date parameter, so any time of day on Primo is dropped before the
            // comparison.
            pDato.Value = Primo;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
               
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns the active company's lines with voucher number 0 or 1 across all accounts and
        /// dates, oldest first, in a table named Finansposter.
        /// </summary>
        public DataTable GePeriodePrimoPoster()
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter WHERE Company=@Company AND (BilagsNr=0 OR BilagsNr=1) Order By Dato Asc  ", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();
                
                dt.Load(dr);
     
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinanstransactions: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }


        /// <summary>
        /// Returns one account's lines with voucher number above 0 whose Dato lies between the two
        /// dates, both included. This is the set that GetKontoSaldo(string) sums when it is
        /// narrowed to a date range, and it excludes the voucher 0 lines that
        /// GetFinansPosterPrimoPrKonto0 returns.
        /// </summary>
        public DataTable GetFinansPosterPrimoPrKonto(string KontoNummer, DateTime FraDato, DateTime TilDato)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato Between @FraDato AND @TilDato)",  sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;
            // Both bounds are cut to whole dates, so a FraDato at 08:00 still takes in lines dated
            // earlier that same day.
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = Convert.ToDateTime(TilDato.Date);
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = Convert.ToDateTime(FraDato.Date);

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
               
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinansPosterPrimoPrKonto: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// The counterpart of GetFinansPosterPrimoPrKonto that returns only voucher number 0 lines
        /// for the account in the same inclusive date range; together the two methods cover every
        /// line of the account in that range.
        /// </summary>
        public DataTable GetFinansPosterPrimoPrKonto0(string KontoNummer, DateTime FraDato, DateTime TilDato)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr=0 AND (Dato Between @FraDato AND @TilDato)", sqlconnect.sqlCon);
            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = Convert.ToDateTime(TilDato.Date);
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = Convert.ToDateTime(FraDato.Date);

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();
                dt.Load(dr);
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinansPosterPrimoPrKonto: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        
        /// <summary>
        /// Returns one account's lines from the start of FraDato up to the end of TilDato.
        /// resultonly narrows it to voucher numbers above 0, and a dimension list narrows it
        /// further when the dimension module is licensed. The log text names
        /// GetFinansPosterPrimoPrKonto, so failures here appear under that name.
        /// </summary>
        public DataTable GetFinansPosterPrKonto(string KontoNummer, DateTime FraDato, DateTime TilDato, bool resultonly, List<int> list_dim)
        {
            // The unseparated yyyyMMdd form is read by SQL Server the same way under any language
            // or date-format setting, and formatting drops the time of day.
            string dateFrom = FraDato.ToString("yyyyMMdd");
            // One day is added and the time dropped, giving midnight after TilDato, which the
            // query uses as an exclusive bound: a TilDato at 15:00 becomes midnight of the next
            // day, so lines stamped at any time on TilDato, 23:59 included, still pass Dato <
            // @TilDato.
            string dateTo = TilDato.AddDays(1).ToString("yyyyMMdd");
            string soegning = "";

            // Both query texts end in a space so the optional dimension clause can be appended
            // directly.
            if (resultonly)
                soegning = "SELECT * FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato >= @FraDato AND Dato < @TilDato) ";
            else
                soegning = "SELECT * FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato >= @FraDato AND Dato < @TilDato) ";

            // The dimension filter is added only when the license flag is set and the list has at
            // least one entry; a null or empty list means all dimensions. The IDs are ints joined
            // into the SQL text, so a list {3, 7} gives "AND Finansposter.Dim IN(3, 7)". Each int
            // formats to digits with an optional minus sign.
            if (LicenseUtils.ModDim && list_dim != null && list_dim.Count() > 0)
                soegning = soegning + "AND Finansposter.Dim IN(" + string.Join(", ", list_dim.ToArray()) + ")";

            SqlCommand sqlIudCommand = new SqlCommand(soegning, sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pKontoNr = sqlIudCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            pKontoNr.Direction = ParameterDirection.Input;
            pKontoNr.Value = KontoNummer;
            // The date strings go as NVarChar and SQL Server converts them to Dato's type during
            // the comparison.
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.NVarChar);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = dateFrom;
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.NVarChar);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = dateTo;

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
              
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinansPosterPrimoPrKonto: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// The same query as GetFinansPosterPrKonto without the account filter, returning lines of
        /// every account between the start of FraDato and the end of TilDato, with the same
        /// resultonly and licensed dimension options.
        /// </summary>
        public DataTable GetFinansPosterPeriode(DateTime FraDato, DateTime TilDato, bool resultonly, List<int> list_dim)
        {
            string dateFrom = FraDato.ToString("yyyyMMdd");
            // As above, TilDato plus one day becomes the exclusive upper bound, so the whole of
            // TilDato is included.
            string dateTo = TilDato.AddDays(1).ToString("yyyyMMdd");
            string soegning = "";

            if (resultonly)
                soegning = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr>0 AND (Dato >= @FraDato AND Dato < @TilDato) ";
            else
                soegning = "SELECT * FROM Finansposter WHERE Company=@Company AND (Dato >= @FraDato AND Dato < @TilDato) ";

            // The same license and non-empty checks as in GetFinansPosterPrKonto; with no
            // dimensions given, every dimension is returned.
            if (LicenseUtils.ModDim && list_dim != null && list_dim.Count() > 0)
                soegning = soegning + "AND Finansposter.Dim IN(" + string.Join(", ", list_dim.ToArray()) + ")";

            SqlCommand sqlIudCommand = new SqlCommand(soegning, sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.NVarChar);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = dateFrom;
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.NVarChar);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = dateTo;

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinansPosterPrimoPrKonto: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns lines of every account with voucher number above 0 whose Dato lies between
        /// FraDato and TilDato, both included, with no ORDER BY.
        /// </summary>
        public DataTable GetAllFinansPoster(DateTime FraDato, DateTime TilDato)
        {
            SqlCommand sqlIudCommand = new SqlCommand("SELECT * FROM Finansposter WHERE Company= @Company AND BilagsNr > 0 AND (Dato Between @FraDato AND @TilDato)", sqlconnect.sqlCon);

            SqlParameter pCompany = sqlIudCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            pCompany.Direction = ParameterDirection.Input;
            pCompany.Value = Landaro.Utilities.GlobalVar.ActiveId;
            // The DateTime values go straight into Date parameters, which carry only the date
            // part, so the range covers whole days at both ends, as in the other Between queries.
            SqlParameter pTilDato = sqlIudCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            pTilDato.Direction = ParameterDirection.Input;
            pTilDato.Value = TilDato;
            SqlParameter pFraDato = sqlIudCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            pFraDato.Direction = ParameterDirection.Input;
            pFraDato.Value = FraDato;

            SqlDataReader dr;
            DataTable dt = new DataTable();
            dt.TableName = "Finansposter";

            try
            {
                sqlconnect.connect();
                sqlIudCommand.Connection = sqlconnect.sqlCon;
                dr = sqlIudCommand.ExecuteReader();

                dt.Load(dr);
               
                return dt;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetFinansPosterPrimoPrKonto: " + e.Message);
                objWLF.WriteToErrorFile(sqlIudCommand.CommandText);
                return dt;

            }
            finally
            {
                sqlconnect.disConnect();
                sqlIudCommand.Dispose();
            }
        }

    }
}
