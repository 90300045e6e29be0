/*
 * Static entry points for number series and running ids. The adapter-based methods create a
 * db_no_serie, call it with the caller's SqlDataAdapter and log failures through
 * Log_files.Error_log_email. Check_NumberSerie opens its own db_conn, while the _TA methods work
 * on GlobalVar.sqlTransactiontrackingConnection inside GlobalVar.Transaction, so the caller must
 * have opened that connection and begun the transaction, and later commits or rolls it back. On
 * failure the adapter and _TA number methods return 0, the bool methods return false and the
 * lookup returns an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_no_serie_func
    {
        #region function get_nummer_serie_by_modul(da)

        ///<summary>
        ///function get_nummer_serie_by_modul(da)
        ///</summary>
        ///<returns>DataTable</returns>
        public static DataTable get_nummer_serie_by_modul(string modul, SqlDataAdapter da)
        {
            // This stays an empty table if the query throws, so a failure looks like a module with
            // no series.
            DataTable _dt = new DataTable();

            using (db_no_serie _db_no_serie = new db_no_serie())
            {
                try
                {
                    _dt = _db_no_serie.get_nummer_serie_by_modul(modul, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_no_serie_func.cs get_nummer_serie_by_modul() (#get_nummer_serie_by_modul)", ex, "");
                }
            }

            return _dt;
        }
        #endregion function get_nummer_serie_by_modul(da)

        /// <summary>
        /// Makes sure the company has the number series (name and module); a missing one is
        /// created starting at 1 when create_if_missing is set. Returns whether it exists now.
        /// </summary>
        public static bool Check_NumberSerie(int company, string _bilagName, string _modul, bool create_if_missing)
        {
            bool exists = false;
            try
            {
                // db_conn is given a label naming this method; the command is created from its cn
                // connection, and both are disposed when the block ends.
                using (db_conn conn = new db_conn("db_no_serie_func.Check_NumberSerie"))
                using (SqlCommand cmd = conn.cn.CreateCommand())
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM NummerSerie WHERE Company = @Company AND SerieNavn = @SerieNavn AND Modul = @Modul";
                    cmd.Parameters.AddWithValue("@Company", company);
                    cmd.Parameters.AddWithValue("@SerieNavn", _bilagName);
                    cmd.Parameters.AddWithValue("@Modul", _modul);
                    // Convert.ToInt32 unboxes the value that COUNT(*) returns; any count above
                    // zero means the series exists, so duplicate rows still count as existing.
                    exists = System.Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    if (!exists && create_if_missing)
                    {
                        // The same command is reused, so the three parameters added above still
                        // apply to the INSERT; a new series starts with Bilag at 1.
                        cmd.CommandText = "INSERT INTO NummerSerie (Company, SerieNavn, Bilag, Modul) VALUES (@Company, @SerieNavn, 1, @Modul)";
                        // Exists becomes true only if exactly one row was inserted.
                        exists = cmd.ExecuteNonQuery() == 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_no_serie_func.cs Check_NumberSerie() (#db_call)", ex, "");
            }
            // Exists is still false if either the count or the insert threw, so any error returns
            // false.
            return exists;
        }

        #region function NummerSerie_Next_No(int company, string bilagName, string modul, SqlDataAdapter da)

        ///<summary>
        ///function NummerSerie_Next_No(int company, string bilagName, string modul, SqlDataAdapter da)
        ///</summary>
        ///<returns>int</returns>
        public static int NummerSerie_Next_No(int company, string _bilagName, string _modul, SqlDataAdapter da)
        {
            int _bilag = 0;

            using (db_no_serie _db_no_serie = new db_no_serie())
            {
                // db_no_serie.NummerSerie_Next_No catches its own exceptions and returns 0, so
                // this catch only sees errors thrown outside that method.
                try
                {
                    _bilag = _db_no_serie.NummerSerie_Next_No(company, _bilagName, _modul, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_no_serie_func.cs NummerSerie_Next_No() (#db_call)", ex, "");
                }
            }

            return _bilag;
        }
        #endregion function NummerSerie_Next_No(company, bilagName, modul, da)

        public static int NummerSerie_Next_No(string _bilagName, string _modul) => DBNummerSerieFunc.NummerSerie_Next_No(_bilagName, _modul);
        /// <summary>
        /// Uses GlobalVar.ActiveId as the company, so the result follows whichever company is
        /// active at call time.
        /// </summary>
        public static int NummerSerie_Next_No(string _bilagName, string _modul, SqlDataAdapter da) => NummerSerie_Next_No(Landaro.Utilities.GlobalVar.ActiveId, _bilagName, _modul, da);

        /// <summary>
        /// Reads the series' current Bilag and writes back Bilag + 1 within GlobalVar.Transaction,
        /// returning the value that was read; for example, a stored Bilag of 7 returns 7 and leaves
        /// 8 in the table.
        /// </summary>
        public static int NummerSerie_Next_No_TA(int _company, string _bilagName, string _modul)
        {
            // The command joins GlobalVar.Transaction; ADO.NET requires that transaction to belong
            // to sqlTransactiontrackingConnection, or execution throws, which here ends in the
            // catch.
            SqlCommand _sqlCmdAddNew = new SqlCommand(@"SELECT Bilag FROM NummerSerie WHERE Company=@Company AND SerieNavn=@SerieNavn AND Modul=@Modul", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            SqlParameter prm_company = _sqlCmdAddNew.Parameters.Add("@Company", SqlDbType.Int);
            prm_company.Direction = ParameterDirection.Input;
            prm_company.Value = GlobalVar.ActiveId;
            SqlParameter prm_navn = _sqlCmdAddNew.Parameters.Add("@SerieNavn", SqlDbType.NVarChar);
            prm_navn.Direction = ParameterDirection.Input;
            prm_navn.Value = _bilagName;
            SqlParameter prm_modul = _sqlCmdAddNew.Parameters.Add("@Modul", SqlDbType.VarChar);
            prm_modul.Direction = ParameterDirection.Input;
            prm_modul.Value = _modul;

            SqlDataReader _reader;
            DataTable table = new DataTable();
            int bilag = 0;

            try
            {

                _sqlCmdAddNew.Connection = GlobalVar.sqlTransactiontrackingConnection;
                _reader = _sqlCmdAddNew.ExecuteReader();
                table.Load(_reader);

                // If no series matches, Rows[0] throws and the catch logs it and returns 0; a NULL
                // Bilag fails the cast the same way.
                bilag = (int)table.Rows[0]["Bilag"];


                int _ny_bilag = bilag;
                _ny_bilag++;

                // A new command replaces the first, so its parameters are added again; the UPDATE
                // uses the same three keys as the SELECT.
                _sqlCmdAddNew = new SqlCommand(@"UPDATE NummerSerie SET Bilag=@Bilag WHERE Company=@Company AND SerieNavn=@SerieNavn AND Modul=@Modul", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                prm_company = _sqlCmdAddNew.Parameters.Add("@Company", SqlDbType.Int);
                prm_company.Direction = ParameterDirection.Input;
                prm_company.Value = GlobalVar.ActiveId;
                prm_navn = _sqlCmdAddNew.Parameters.Add("@SerieNavn", SqlDbType.NVarChar);
                prm_navn.Direction = ParameterDirection.Input;
                prm_navn.Value = _bilagName;
                prm_modul = _sqlCmdAddNew.Parameters.Add("@Modul", SqlDbType.VarChar);
                prm_modul.Direction = ParameterDirection.Input;
                prm_modul.Value = _modul;
                SqlParameter prm_bilag = _sqlCmdAddNew.Parameters.Add("@Bilag", SqlDbType.Int);
                prm_bilag.Direction = ParameterDirection.Input;
                prm_bilag.Value = _ny_bilag;

                _sqlCmdAddNew.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_no_serie_func.cs NummerSerie_Next_No_TA (#NummerSerie_Next_No_TA)", ex, "_bilagName: " + _bilagName + " _modul: " + _modul);
                // If the update throws, the number already read is dropped, so callers never
                // receive a number whose counter was not advanced.
                bilag = 0;
            }

            // On any failure this returns 0.
            return bilag;
        }

        /// <summary>
        /// Inserts a TransAkt_Inven_Trans row stamped with _DateUsed inside GlobalVar.Transaction
        /// and reports whether that succeeded; no id is read back.
        /// </summary>
        public static bool Get_Next_identification_id_TA(DateTime _DateUsed)
        {
            object _identification_id = DBNull.Value;

            string str1 = "INSERT INTO TransAkt_Inven_Trans ([DateUsed]) ";
            str1 += "VALUES (@DateUsed)";

            SqlCommand _sqlCmdAddNew = new SqlCommand((str1 == null ? "" : str1), GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter prm;

            prm = _sqlCmdAddNew.Parameters.Add("@DateUsed", SqlDbType.DateTime);
            prm.Direction = ParameterDirection.Input;
            prm.Value = _DateUsed;


            try
            {
                _sqlCmdAddNew.Connection = GlobalVar.sqlTransactiontrackingConnection;
                
                // Only SqlException is caught, so an InvalidOperationException, such as from a
                // closed connection or a transaction from another connection, reaches the caller
                // instead of returning false.
                _sqlCmdAddNew.ExecuteNonQuery();

                return true;
            }
            catch (SqlException ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_no_serie_func.cs Get_Next_identification_id_TA(_DateUsed) (#Get_Next_identification_id_TA)", ex, "");
                return false;
            }
        }
        

        /// <summary>
        /// There is no try/catch here because db_no_serie.Get_Next_identification_id already turns
        /// errors into 0.
        /// </summary>
        public static long Get_Next_identification_id(SqlDataAdapter da)
        {
            long _akt_No = 0;

            using (db_no_serie _db_no_serie = new db_no_serie())
            {
                _akt_No = _db_no_serie.Get_Next_identification_id(da);
            }

            return _akt_No;
        }

        /// <summary>
        /// Same as Get_Next_identification_id but backed by dbo.Get_Next_TransAkt; 0 again means
        /// failure.
        /// </summary>
        public static long Get_Next_TransAkt(SqlDataAdapter da)
        {
            long _akt_No = 0;

            using (db_no_serie _db_no_serie = new db_no_serie())
            {
                _akt_No = _db_no_serie.Get_Next_TransAkt(da);
            }

            return _akt_No;
        }
    }
}
