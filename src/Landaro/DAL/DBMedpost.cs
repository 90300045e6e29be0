/*
 * Writes and reads ledger postings in the Medpost table for the active company. Inserts go through
 * the shared global transaction connection, so the caller must have opened that connection and
 * begun GlobalVar.Transaction before calling, and decides afterwards whether to commit. Reads use
 * the instance's own sqlconnect connection, which is opened and closed within each call. The
 * static overload turns an employee posting into a member posting and forwards it to the instance
 * insert, so both kinds land in the same table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class DBMedpost
    {
        /// <summary>
        /// Error log written under the application's base directory; both the insert and the reader
        /// log the exception message followed by the SQL text.
        /// </summary>
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection helper used only by GetMedlemsPoster; the insert never touches it, so an
        /// instance can insert without this connection ever being opened.
        /// </summary>
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();
        /// <summary>
        /// Posts an employee entry; its fields are the same as a member entry's.
        /// </summary>
        public static bool OpretMedlemsPost(Landaro.Utilities.Medarbejderpost Medpost)
        {
            // A new DBMedpost is created for each call. The id, company and closed values are
            // copied, but the insert does not use them: Id is not in the column list, Company
            // comes from GlobalVar.ActiveId, and Closed is written as 0.
            return new DBMedpost().OpretMedlemsPost(new Landaro.Utilities.Medpost
            {
                id = Medpost.id, company = Medpost.company, dato = Medpost.dato, bilagsnr = Medpost.bilagsnr,
                tekst = Medpost.tekst, kontonr = Medpost.kontonr, belobrv = Medpost.belobrv, momsbelobrv = Medpost.momsbelobrv,
                valuta = Medpost.valuta, belobval = Medpost.belobval, momsbelobval = Medpost.momsbelobval, kurs = Medpost.kurs,
                dim = Medpost.dim, bilagstype = Medpost.bilagstype, udligningsid = Medpost.udligningsid, closed = Medpost.closed
            });
        }

        /// <summary>
        /// Inserts one ledger posting through the global transaction connection and transaction.
        /// The caller owns the transaction and must commit or roll it back; this method never opens
        /// or closes the connection.
        /// </summary>
        public bool OpretMedlemsPost(Landaro.Utilities.Medpost Medpost)
        {

            // Closed is always inserted as the literal 0, so a new posting starts with Closed = 0
            // whatever Medpost.closed holds.
            SqlCommand cmd = new SqlCommand("Insert Into Medpost "
            + "(Company,Dato,BilagsNr,Tekst,KontoNr,BelobRV,MomsbelobRV, "
            + "Valuta,BelobVAL,MomsbelobVAL,Kurs,Dim,BilagsType, "
            + "UdligningsID,Closed) "
            + " VALUES"
            + "(@Company,@Dato,@BilagsNr,@Tekst,@KontoNr,@BelobRV,@MomsbelobRV, "
            + "@Valuta,@BelobVAL,@MomsbelobVAL,@Kurs,@Dim,@BilagsType, "
            + "@UdligningsID,0) "
            + " "
            , Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
            SqlParameter _Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _Company.Direction = ParameterDirection.Input;
            // Company is taken from GlobalVar.ActiveId, not Medpost.company, so the posting goes
            // to whichever company is active at call time even if the passed object names another.
            _Company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            // SqlDbType.Date drops the time part of Medpost.dato.
            SqlParameter _dato = cmd.Parameters.Add("@Dato", SqlDbType.Date);
            _dato.Direction = ParameterDirection.Input;
            _dato.Value = Medpost.dato;

            SqlParameter _bilagsnr = cmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            _bilagsnr.Direction = ParameterDirection.Input;
            _bilagsnr.Value = Medpost.bilagsnr;

            SqlParameter _Tekst = cmd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            _Tekst.Direction = ParameterDirection.Input;
            _Tekst.Value = Medpost.tekst;

            SqlParameter _kontonr = cmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            _kontonr.Direction = ParameterDirection.Input;
            _kontonr.Value = Medpost.kontonr;

            // Amounts, VAT amounts and Kurs are passed as given; no conversion between the RV and
            // VAL amounts is done here.
            SqlParameter _belobrv = cmd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            _belobrv.Direction = ParameterDirection.Input;
            _belobrv.Value = Medpost.belobrv;

            SqlParameter _momsbelobrv = cmd.Parameters.Add("@MomsbelobRV", SqlDbType.Decimal);
            _momsbelobrv.Direction = ParameterDirection.Input;
            _momsbelobrv.Value = Medpost.momsbelobrv;

            SqlParameter _valuta = cmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            _valuta.Direction = ParameterDirection.Input;
            _valuta.Value = Medpost.valuta;

            SqlParameter _belobval = cmd.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            _belobval.Direction = ParameterDirection.Input;
            _belobval.Value = Medpost.belobval;

            SqlParameter _momsbelobval = cmd.Parameters.Add("@MomsbelobVAL", SqlDbType.Decimal);
            _momsbelobval.Direction = ParameterDirection.Input;
            _momsbelobval.Value = Medpost.momsbelobval;

            SqlParameter _kurs = cmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            _kurs.Direction = ParameterDirection.Input;
            _kurs.Value = Medpost.kurs;

            SqlParameter _dim = cmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            _dim.Direction = ParameterDirection.Input;
            _dim.Value = Medpost.dim;

            SqlParameter _bilagstype = cmd.Parameters.Add("@BilagsType", SqlDbType.VarChar);
            _bilagstype.Direction = ParameterDirection.Input;
            _bilagstype.Value = Medpost.bilagstype;

            SqlParameter _udligningsid = cmd.Parameters.Add("@UdligningsID", SqlDbType.Int);
            _udligningsid.Direction = ParameterDirection.Input;
            _udligningsid.Value = Medpost.udligningsid;

            try
            {
                // The connection is set again here, and it must be the one the transaction belongs
                // to, or ExecuteNonQuery throws.
                cmd.Connection = Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection;
                // The affected-row count is ignored; success means only that no exception was
                // thrown.
                cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("Create Debitorpost: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                // Returns false instead of throwing. A caller running several inserts in one
                // transaction must check the result and roll back itself.
                return false;
            }
        }
        /// <summary>
        /// Returns every posting for one account number within the active company. The order is not
        /// specified.
        /// </summary>
        public DataTable GetMedlemsPoster(string KontoNummer)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM Medpost Where Company = @Company and KontoNr = @KontoNr ", sqlconnect.sqlCon);

            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _k = cmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            _k.Direction = ParameterDirection.Input;
            _k.Value = KontoNummer;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                // The connection is opened inside try so that a failed open is also logged, and
                // finally closes it on every path.
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                // Load reads the whole reader, so all postings are in the table before finally
                // closes the connection.
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetMedlemtransactions: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);

                // Unlike the insert, a failed read is rethrown after logging, so callers cannot
                // mistake a failure for an account with no postings.
                throw;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
    }
        
    
}
