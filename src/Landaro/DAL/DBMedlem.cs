/*
 * Runs read-only queries on MEDLEM and MedPost for the company in GlobalVar.ActiveId and returns
 * each result as a DataTable. It uses two connection paths. The constructor opens cn and da
 * through DB_ToolBox, and only GetAllMedlemmer and Dispose use them. Every other query builds a
 * parameterised SqlCommand on sqlconnect, connects, loads a reader into a new table and
 * disconnects in finally. Those SqlCommand methods catch every exception, log it either to objWLF
 * or through Log_files.Error_log_email, and return the table created before the try, so callers
 * get no exception from them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class DBMedlem : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();
        /// <summary>
        /// Initial command text for da. GetAllMedlemmer replaces CommandText before filling, so
        /// this is not the query it runs.
        /// </summary>
        private string defaultSQL = "SELECT * FROM ItemImport";
        public DBMedlem()
        {
            // cn and da are assigned only through these ref arguments, so GetAllMedlemmer and
            // Dispose depend on this call having set them.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBMedlem.cs DBMedlem");
        }

        /// <summary>
        /// Reuses the adapter's select command: its parameters are cleared and its text replaced on
        /// each call, so an earlier command's parameters can't carry over. The company id is
        /// written into the SQL text as a number, rows come back sorted by MedlemsNr, and
        /// exceptions from Fill reach the caller.
        /// </summary>
        public DataTable GetAllMedlemmer()
        {
            // Named MEDLEM, unlike the unnamed tables the other queries return.
            DataTable dt = new DataTable("MEDLEM");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM MEDLEM WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ORDER BY MedlemsNr ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns two columns only, MedlemsNr and Navn, in ascending MedlemsNr order. An error is
        /// written to the log file together with the SQL text, and an empty table is returned.
        /// </summary>
        public DataTable GetMedlemsList()
        {
            SqlCommand cmd = new SqlCommand("SELECT MedlemsNr, Navn FROM MEDLEM Where Company = @Company  Order By MedlemsNr Asc ", sqlconnect.sqlCon);

            SqlParameter _comp = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _comp.Direction = ParameterDirection.Input;
            _comp.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetMedlemsList: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);

                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }
        /// <summary>
        /// MedlemsNr is matched as VarChar text, so the caller's string must equal the stored value
        /// under the column's collation.
        /// </summary>
        public DataTable GetMedlemByNumber(string MedlemsNr)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM MEDLEM Where Company = @Company and MedlemsNr = @MedlemsNr ", sqlconnect.sqlCon);

            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _MedNr = cmd.Parameters.Add("@MedlemsNr", SqlDbType.VarChar);
            _MedNr.Direction = ParameterDirection.Input;
            _MedNr.Value = MedlemsNr;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                // Builds the stamp from DateTime.Now.ToString(): slashes and spaces become
                // underscores and colons are dropped, so a time part 13:45:10 becomes 134510.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBMedlem.cs GetMedlemByNumber (#SQLconnect)", e, "");
                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

        /// <summary>
        /// Fetches the row with id = mid in the active company, but only when Spærret = 0. A row
        /// with any other Spærret value gives an empty table, the same as an unknown id.
        /// </summary>
        public DataTable GetSingleMedlemPrint(int mid)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM MEDLEM Where Company = @Company and id = @mid  and Spærret = 0 ", sqlconnect.sqlCon);

            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            // Company is taken from GlobalVar.ActiveId as in the other member
            // queries, so these print queries follow the active company.
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _mID = cmd.Parameters.Add("@mid", SqlDbType.Int);
            _mID.Direction = ParameterDirection.Input;
            _mID.Value = mid;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                // Same timestamped Error_log_email call as in GetMedlemByNumber, with this
                // method's name as the location text.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBMedlem.cs GetSingleMedlemPrint (#SQLconnect)", e, "");
                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

        /// <summary>
        /// Returns all rows of one Medlemstype with Spærret = 0 in the active company, in no set
        /// order because the query has no ORDER BY.
        /// </summary>
        public DataTable GetMedlemerPrintByType(int mtype)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM MEDLEM Where Company = @Company and Medlemstype = @Medtype and Spærret = 0 ", sqlconnect.sqlCon);

            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _medtype = cmd.Parameters.Add("@Medtype", SqlDbType.Int);
            _medtype.Direction = ParameterDirection.Input;
            _medtype.Value = mtype;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBMedlem.cs GetMedlemerPrintByType (#SQLconnect)", e, "");
                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

        /// <summary>
        /// BETWEEN is inclusive at both ends and compares MedlemsNr as text. So FraNr "1" and TilNr
        /// "2" match "1", "10" and "199" as well as "2", but not "3". If FraNr sorts after TilNr,
        /// no rows match.
        /// </summary>
        public DataTable GetMedlemerPrintBySelection(int mtype, string FraNr, string TilNr)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM MEDLEM Where Company = @Company And Medlemstype = @MType And (MedlemsNr BETWEEN @FraNr and @TilNr) and Spærret = 0 ", sqlconnect.sqlCon);

            SqlParameter _company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _fra = cmd.Parameters.Add("@FraNr", SqlDbType.VarChar);
            _fra.Direction = ParameterDirection.Input;
            _fra.Value = FraNr;

            SqlParameter _til = cmd.Parameters.Add("@TilNr", SqlDbType.VarChar);
            _til.Direction = ParameterDirection.Input;
            _til.Value = TilNr;

            // Parameters are bound by name, so adding @MType last does not affect where it is used
            // in the SQL.
            SqlParameter _mType = cmd.Parameters.Add("@MType", SqlDbType.Int);
            _mType.Direction = ParameterDirection.Input;
            _mType.Value = mtype;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBMedlem.cs GetMedlemerPrintBySelection (#SQLconnect)", e, "");
                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }


        }
        /// <summary>
        /// Sums BelobRV per KontoNr, joined to MEDLEM by MedlemsNr; postings of 100 and -40 on one
        /// account give a Saldo of 60. The inner join leaves out postings whose KontoNr has no
        /// MEDLEM row, and members with no postings. Only P.Company is filtered.
        /// </summary>
        public DataTable GetMedlemSaldoListe()
        {
            SqlCommand cmd = new SqlCommand("SELECT M.MedlemsNr, M.Navn, SUM(P.BelobRV) As Saldo FROM MedPost P INNER JOIN Medlem M ON M.MedlemsNr = P.KontoNr WHERE P.Company = @Company Group By P.KontoNr,M.MedlemsNr, M.Navn Order By P.KontoNr Asc ", sqlconnect.sqlCon);

            SqlParameter _comp = cmd.Parameters.Add("@Company", SqlDbType.Int);
            _comp.Direction = ParameterDirection.Input;
            _comp.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("GetSaldoListeMedlemmer: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);

                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        public DataTable MakeTilskudsListe(DateTime Fra, DateTime Til)
        {
            SqlCommand cmd = new SqlCommand("SELECT M.MedlemsNr, M.Navn, Substring(M.CprNr,1,6) AS CprNr, M.Medlemstype,M.Indmeldt, M.Udmeldt FROM Medlem M WHERE "
                                            + "(EXISTS (SELECT * FROM Medpost P WHERE P.KontoNr = M.MedlemsNr AND P.Tekst Like('%Indb%') AND (P.Dato Between @FRA AND @TIL)) AND (M.Company = @C)) "
                                            + "OR "
                                            + "(M.Company = @C AND M.Medlemstype Between 78 And 84 AND ((M.Udmeldt >= @FRA) OR (M.Udmeldt = '01-01-1753'))) ", sqlconnect.sqlCon);


            // @C and @FRA each appear twice in the SQL, and one parameter per name serves every
            // use.
            SqlParameter _comp = cmd.Parameters.Add("@C", SqlDbType.Int);
            _comp.Direction = ParameterDirection.Input;
            _comp.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter _fra = cmd.Parameters.Add("@FRA", SqlDbType.DateTime);
            _fra.Direction = ParameterDirection.Input;
            _fra.Value = Fra;

            SqlParameter _til = cmd.Parameters.Add("@TIL", SqlDbType.DateTime);
            _til.Direction = ParameterDirection.Input;
            _til.Value = Til;

            SqlDataReader dr;
            DataTable dtInv = new DataTable();

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                dr = cmd.ExecuteReader();
                dtInv.Load(dr);
                return dtInv;
            }
            catch (Exception e)
            {
                objWLF.WriteToErrorFile("Maketilskudsliste: " + e.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);

                return dtInv;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }


        /// <summary>
        /// Only the disposing path releases the adapter and closes cn; the finalizer passes false,
        /// so it does neither.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }
        /// <summary>
        /// SuppressFinalize follows a full dispose, so the finalizer does not later run
        /// Dispose(false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~DBMedlem()
        {
            Dispose(false);
        }
    }
}
