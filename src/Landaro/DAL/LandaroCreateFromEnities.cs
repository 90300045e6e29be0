/*
 * Inserts single ledger rows into Finansposter and Varepost inside a transaction that the caller
 * has already started. Both methods bind their commands to
 * GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction, and they run only when
 * that connection reports Open. Neither method commits or rolls back, so the caller decides
 * whether both inserts persist together. Each method turns a closed connection or any exception
 * into a logged error and a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// The connection wrapper in sqlconnect is not used by either insert, which both work only on
    /// the shared GlobalVar connection.
    /// </summary>
    public class LandaroCreateFromEnities
    {

        /// <summary>
        /// Errors from both insert methods go to this log file in the application's base directory.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();

        clsSingleQuote objSQ = new clsSingleQuote();

        #region Posting &	Editering

        /// <summary>
        /// Returns true only when ExecuteNonQuery completes without throwing. The number of
        /// affected rows is not checked.
        /// </summary>
        public bool CreateFinansPostTransActions(NorraRixpost FinPost)
        {
            bool returvalue;

            // The command is enlisted in GlobalVar.Transaction, so the inserted row is lost if the
            // caller rolls that transaction back.
            SqlCommand sqlCmd = new SqlCommand
            ("INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, PostType, PosteringsListeNr, Closed, Eksternt_BilagsNr, TransAkt) " +
            " VALUES(@Company, @Dato, @BilagsNr, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @PostType, @PosteringsListeNr, @Closed, @EksterntBilagsNr, @TransAkt) " +
            " ", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            // A Company of 0 means the active company. For example, 0 becomes GlobalVar.ActiveId,
            // while 7 is stored as 7.
            param_Company.Value = FinPost.Company == 0 ? GlobalVar.ActiveId : FinPost.Company;

            SqlParameter param_Dato = sqlCmd.Parameters.Add("@Dato", SqlDbType.Date);
            param_Dato.Direction = ParameterDirection.Input;
            // Only the date part is stored, so a posting made at any time of day is recorded under
            // its calendar date.
            param_Dato.Value = FinPost.Dato.Date;

            SqlParameter param_BilagsNr = sqlCmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            param_BilagsNr.Direction = ParameterDirection.Input;
            param_BilagsNr.Value = FinPost.BilagsNr;

            SqlParameter param_Tekst = sqlCmd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            param_Tekst.Direction = ParameterDirection.Input;
            param_Tekst.Value = FinPost.Tekst;

            SqlParameter param_KontoNr = sqlCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = FinPost.KontoNr;

            SqlParameter param_BelobRV = sqlCmd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            param_BelobRV.Direction = ParameterDirection.Input;
            param_BelobRV.Value = FinPost.BelobRV;

            SqlParameter param_MomsbelobRV = sqlCmd.Parameters.Add("@MomsbelobRV", SqlDbType.Decimal);
            param_MomsbelobRV.Direction = ParameterDirection.Input;
            param_MomsbelobRV.Value = FinPost.MomsbelobRV;

            SqlParameter param_Valuta = sqlCmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            param_Valuta.Direction = ParameterDirection.Input;
            // Only an empty string falls back to the standard currency. A null Valuta is not
            // replaced by this check.
            param_Valuta.Value = FinPost.Valuta == "" ? GlobalVar.ActiveStdValuta : FinPost.Valuta;

            SqlParameter param_BelobVAL = sqlCmd.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            param_BelobVAL.Direction = ParameterDirection.Input;
            param_BelobVAL.Value = FinPost.BelobVAL;

            SqlParameter param_MomsbelobVAL = sqlCmd.Parameters.Add("@MomsbelobVAL", SqlDbType.Decimal);
            param_MomsbelobVAL.Direction = ParameterDirection.Input;
            param_MomsbelobVAL.Value = FinPost.MomsbelobVAL;

            SqlParameter param_Kurs = sqlCmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            param_Kurs.Direction = ParameterDirection.Input;
            // A rate of 0.00 is replaced by 100.00, while any other value, for example 745.50, is
            // stored unchanged.
            param_Kurs.Value = FinPost.Kurs == 0.00M ? 100.00M : FinPost.Kurs;

            SqlParameter param_PostType = sqlCmd.Parameters.Add("@PostType", SqlDbType.VarChar);
            param_PostType.Direction = ParameterDirection.Input;
            param_PostType.Value = FinPost.PostType;

            SqlParameter param_PosteringsListeNr = sqlCmd.Parameters.Add("@PosteringsListeNr", SqlDbType.Int);
            param_PosteringsListeNr.Direction = ParameterDirection.Input;
            param_PosteringsListeNr.Value = FinPost.PosteringsListeNr;

            SqlParameter param_Dim = sqlCmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            param_Dim.Direction = ParameterDirection.Input;
            param_Dim.Value = FinPost.Dim;

            SqlParameter param_Closed = sqlCmd.Parameters.Add("@Closed", SqlDbType.Bit);
            param_Closed.Direction = ParameterDirection.Input;
            param_Closed.Value = FinPost.Closed;

            SqlParameter param_BilagsNrEkstern = sqlCmd.Parameters.Add("@EksterntBilagsNr", SqlDbType.VarChar);
            param_BilagsNrEkstern.Direction = ParameterDirection.Input;
            param_BilagsNrEkstern.Value = FinPost.EksterntBilagsNr;

            SqlParameter param_TransAkt = sqlCmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            param_TransAkt.Direction = ParameterDirection.Input;
            param_TransAkt.Value = FinPost.TransAkt;

            // The open state of the shared connection is checked through the enum's name. The
            // method never opens the connection itself.
            try
            {
                // create connection
                if (GlobalVar.sqlTransactiontrackingConnection.State.ToString() == "Open")
                {
                    // This repeats the connection already given in the constructor and keeps the
                    // command tied to the same transaction.
                    sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    sqlCmd.ExecuteNonQuery();
                    returvalue = true;
                }
                else
                {
                    // A closed connection is not treated as an exception. It is logged together
                    // with the SQL text, and the method returns false.
                    objWLF.WriteToErrorFile("Fejl CreateVarePostTransActions: Forbindelse til database er ikke åben!");
                    objWLF.WriteToErrorFile(sqlCmd.CommandText);
                    returvalue = false;
                }
            }
            catch (Exception e11)
            {
                // Errors such as constraint violations or a transaction that no longer matches its
                // connection end up here and become a false return.
                objWLF.WriteToErrorFile("Fejl CreateFinansPostTransActions: " + e11.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                returvalue = false;
            }
            finally
            {
                // Only the command is disposed. The shared connection and transaction stay open
                // for the caller's next statements.
                sqlCmd.Dispose();
            }
            // The caller must check this flag and roll back its transaction itself when it is
            // false.
            return returvalue;
        }

        /// <summary>
        /// Insert NEW CreateVarePostTransActions
        /// </summary>
        /// <param name="VarePost"></param>
        /// <returns></returns>
        public bool CreateVarePostTransActions(LandaroVarePost VarePost)
        {
            // Follows the same pattern as CreateFinansPostTransActions: it is enlisted in the
            // shared transaction, runs only when the connection is Open, and returns false after
            // logging on failure.
            bool returvalue;

            // The column list and the VALUES list must stay in the same order, because values are
            // matched to columns by position and not by parameter name.
            SqlCommand sqlCmd = new SqlCommand
            ("INSERT INTO Varepost " +
            "	([Company] " +
            "    ,[VareNr] " +
            "    ,[Lager] " +
            "    ,[Dato] " +
            "    ,[LinieType] " +
            "    ,[BilagsNr] " +
            "    ,[Tekst] " +
            "    ,[Antal] " +
            "    ,[Kostpris] " +
            "    ,[Dim] " +
            "    ,[SerieNrKode] " +
            "    ,[BatchKode] " +
            "    ,[Closed] " +
            "    ,[TransAkt] " +
            "    ,[KundeNr] " +
            "    ,[KundeNavn]) " +
            "VALUES " +
            "	(@Company " +
            "    ,@VareNr " +
            "    ,@Lager " +
            "    ,@Dato " +
            "    ,@LinieType " +
            "    ,@BilagsNr " +
            "    ,@Tekst " +
            "    ,@Antal " +
            "    ,@Kostpris " +
            "    ,@Dim " +
            "    ,@SerieNrKode " +
            "    ,@BatchKode " +
            "    ,@Closed " +
            "    ,@TransAkt " +
            "    ,@KundeNr " +
            "    ,@KundeNavn)", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            // A Company of 0 falls back to GlobalVar.ActiveId, as it does in the finance insert.
            param_Company.Value = VarePost.Company == 0 ? GlobalVar.ActiveId : VarePost.Company;

            // VareNr, Tekst and Dim are sent as Unicode types, while Lager and the customer fields
            // are sent as VarChar.
            SqlParameter param_VareNr = sqlCmd.Parameters.Add("@VareNr", SqlDbType.NVarChar);
            param_VareNr.Direction = ParameterDirection.Input;
            param_VareNr.Value = VarePost.VareNr;

            SqlParameter param_Lager = sqlCmd.Parameters.Add("@Lager", SqlDbType.VarChar);
            param_Lager.Direction = ParameterDirection.Input;
            param_Lager.Value = VarePost.Lager;

            SqlParameter param_Dato = sqlCmd.Parameters.Add("@Dato", SqlDbType.Date);
            param_Dato.Direction = ParameterDirection.Input;
            // The time of day is dropped, so only the date is stored.
            param_Dato.Value = VarePost.Dato.Date;

            SqlParameter param_LinieType = sqlCmd.Parameters.Add("@LinieType", SqlDbType.Int);
            param_LinieType.Direction = ParameterDirection.Input;
            param_LinieType.Value = VarePost.LinieType;

            SqlParameter param_BilagsNr = sqlCmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            param_BilagsNr.Direction = ParameterDirection.Input;
            param_BilagsNr.Value = VarePost.BilagsNr;

            SqlParameter param_Tekst = sqlCmd.Parameters.Add("@Tekst", SqlDbType.NVarChar);
            param_Tekst.Direction = ParameterDirection.Input;
            param_Tekst.Value = VarePost.Tekst;

            SqlParameter param_Antal = sqlCmd.Parameters.Add("@Antal", SqlDbType.Decimal);
            param_Antal.Direction = ParameterDirection.Input;
            param_Antal.Value = VarePost.Antal;

            SqlParameter param_Kostpris = sqlCmd.Parameters.Add("@Kostpris", SqlDbType.Decimal);
            param_Kostpris.Direction = ParameterDirection.Input;
            param_Kostpris.Value = VarePost.Kostpris;

            // Dim is sent as NChar, which is fixed-length on the server side.
            SqlParameter param_Dim = sqlCmd.Parameters.Add("@Dim", SqlDbType.NChar);
            param_Dim.Direction = ParameterDirection.Input;
            param_Dim.Value = VarePost.Dim;

            SqlParameter param_SerieNrKode = sqlCmd.Parameters.Add("@SerieNrKode", SqlDbType.Int);
            param_SerieNrKode.Direction = ParameterDirection.Input;
            param_SerieNrKode.Value = VarePost.SerieNrKode;

            SqlParameter param_BatchKode = sqlCmd.Parameters.Add("@BatchKode", SqlDbType.Int);
            param_BatchKode.Direction = ParameterDirection.Input;
            param_BatchKode.Value = VarePost.BatchKode;

            SqlParameter param_Closed = sqlCmd.Parameters.Add("@Closed", SqlDbType.Bit);
            param_Closed.Direction = ParameterDirection.Input;
            param_Closed.Value = VarePost.Closed;

            SqlParameter param_TransAkt = sqlCmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            param_TransAkt.Direction = ParameterDirection.Input;
            param_TransAkt.Value = VarePost.TransAkt;

            SqlParameter param_KundeNr = sqlCmd.Parameters.Add("@KundeNr", SqlDbType.VarChar);
            param_KundeNr.Direction = ParameterDirection.Input;
            param_KundeNr.Value = VarePost.KundeNr;

            SqlParameter param_KundeNavn = sqlCmd.Parameters.Add("@KundeNavn", SqlDbType.VarChar);
            param_KundeNavn.Direction = ParameterDirection.Input;
            param_KundeNavn.Value = VarePost.KundeNavn;

            // Nothing is inserted unless the shared connection reports Open.
            try
            {
                // create connection
                if (GlobalVar.sqlTransactiontrackingConnection.State.ToString() == "Open")
                {
                    // The command stays bound to the shared connection that already carries
                    // GlobalVar.Transaction.
                    sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    sqlCmd.ExecuteNonQuery();
                    returvalue = true;
                }
                else
                {
                    // The connection being closed is logged and reported to the caller as false.
                    objWLF.WriteToErrorFile("Fejl CreateVarePostTransActions: Forbindelse til database er ikke åben!");
                    objWLF.WriteToErrorFile(sqlCmd.CommandText);
                    returvalue = false;
                }
            }
            catch (Exception e55)
            {
                objWLF.WriteToErrorFile("Fejl CreateVarePostTransActions: " + e55.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                returvalue = false;
            }
            finally
            {
                sqlCmd.Dispose();
            }
            // True means the row was sent within the open transaction. It becomes permanent only
            // when the caller commits.
            return returvalue;
        }

        #endregion


    }
}
