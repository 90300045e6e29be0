/*
 * Reads and deletes purchase invoice headers and lines for the active company, in the working
 * tables whose names end in _TMP and in their permanent counterparts. The constructor hands the
 * connection and adapter fields to DB_ToolBox.Open_DBConnection. Nearly every method then reuses
 * that one adapter's SelectCommand: it clears the parameters, sets new SQL text and runs it
 * through Fill, even for DELETE statements. Read errors are written to the error log together with
 * the SQL text, and the method still returns its table, normally empty. DeletePurch_TMP chains the
 * private delete helpers, while Delete_krepost_finansposter runs on a separate connection object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBPurch : IDisposable
    {
        /// <summary>
        /// The constructor fills these through ref arguments. Every method except
        /// Delete_krepost_finansposter shares da.SelectCommand, so each call overwrites the command
        /// text and parameters left by the previous one.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;
        /// <summary>
        /// Error log under the application's base directory; each catch block here writes the
        /// exception message and then the failing SQL text to it.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Separate connection wrapper used only by Delete_krepost_finansposter, which connects and
        /// disconnects it around its call.
        /// </summary>
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Used only to open the adapter in the constructor; each public method replaces the
        /// command text before running anything.
        /// </summary>
        private string defaultSQL = "SELECT * FROM LREGHVD_TMP";

        public DBPurch()
        {
            // The other methods dereference da.SelectCommand directly, so they depend on this call
            // having created the adapter and its command.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBPurch.cs DBPurch");
        }

        #region Kreditorfaktura



        /// <summary>
        /// Henter alle mulige kreditorfakturaer
        /// </summary>
        public DataTable GetPurchTable_TMP()
        {
            DataTable dt = new DataTable("PurchTable_TMP");
            try
            {
                // Cleared on every call because the command is shared; otherwise a @kreditorNo
                // parameter left by an earlier creditor lookup would still be attached.
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // The company filter is GlobalVar.ActiveId concatenated as literal text, so only
                // rows of the active company come back, sorted by BilagsNr ascending.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId + " ORDER BY BilagsNr ";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // On failure the table is returned as it stands, normally with no rows, so the
                // caller sees the same result as for an empty query and only the log shows the
                // error.
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_TMP: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

         /// <summary>
        /// Henter kun kolonne/variablerne Ingen record
        /// </summary>
        public DataTable GetPurchTable_TMP_structure()
        {
            DataTable dt = new DataTable("PurchTable_TMP");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // TOP(0) returns no rows, but Fill still creates the columns from the result
                // schema, so the caller gets an empty table shaped like PurchTable_TMP.
                da.SelectCommand.CommandText = "SELECT TOP(0) * FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_TMP: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

        /// <summary>
        /// Henter 1 specifik kreditorfaktura
        /// </summary>
        public DataTable GetPurchTable_TMP_ById(Int32 _id)
        {
            DataTable dt = new DataTable("PurchTable_TMP");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // The id is an Int32, so the concatenated value is always a plain number; an id
                // with no matching row for the active company yields an empty table rather than an
                // error.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId + " AND id=" + _id + " ORDER BY BilagsNr ";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_TMP_ById: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }


        /// <summary>
        /// Henter alle mulige kreditorfakturaer
        /// </summary>
        public DataTable GetPurchTable()
        {
            DataTable dt = new DataTable("PurchTable");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // Unlike the _TMP query, this sorts newest first: by BilagsDato descending, then
                // by BilagsNr descending within a date.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId + " ORDER BY BilagsDato DESC, BilagsNr DESC";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

       

        /// <summary>
        /// Henter 1 specifik kreditorfaktura
        /// </summary>
        public DataTable GetPurchTable_ById(Int32 _id)
        {
            DataTable dt = new DataTable("PurchTable");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // A row with this id that belongs to another company is not returned, because the
                // Company filter is applied as well.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId + " AND id=" + _id + " ORDER BY BilagsNr ";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_ById: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }
        /// <summary>
        /// Henter 1 specifik kreditorfaktura
        /// </summary>
        public DataTable GetPurchTable_ByKreditorNo(String _kreditorNo)
        {
            DataTable dt = new DataTable("PurchTable");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // The creditor number is bound as @kreditorNo rather than concatenated and is
                // compared with the FakKundeNr column.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId + " AND FakKundeNr=@kreditorNo ORDER BY BilagsDato DESC, BilagsNr DESC";
                // A null creditor number is sent as an empty string, so the query then matches
                // only rows whose FakKundeNr is the empty string.
                da.SelectCommand.Parameters.AddWithValue("@kreditorNo", _kreditorNo ?? String.Empty);

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_ByKreditorNo: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

         /// <summary>
        /// Henter 1 specifik kreditorfaktura
        /// </summary>
        public DataTable GetPurchTable_ByKreditorNo_bilagNo(String _kreditorNo, int _bilagNo)
        {
            DataTable dt = new DataTable("PurchTable");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // The voucher number is an int but is placed inside quotes, so BilagsNr is
                // compared with a text literal such as '42'; the creditor number is still bound as
                // a parameter.
                da.SelectCommand.CommandText = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId + " AND FakKundeNr=@kreditorNo AND BilagsNr='" + _bilagNo + "' ORDER BY BilagsDato DESC, BilagsNr DESC";
                da.SelectCommand.Parameters.AddWithValue("@kreditorNo", _kreditorNo ?? String.Empty);

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchTable_ByKreditorNo: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }


        public DataTable GetPurchTable_period(DateTime from_date, DateTime to_date)
        {
			// Both dates become yyyyMMdd strings, which drops the time of from_date, so the range
			// starts at midnight of that day.
			string fromdate = from_date.ToString("yyyyMMdd");
			// One day is added to the end date and compared with < below, so every time on to_date
			// itself is included; from and to on the same day give the half-open range from that
			// midnight to the next.
			string todate = to_date.AddDays(1).ToString("yyyyMMdd");  
 
            DataTable dt = new DataTable("PurchTable");

            // This method has no try/catch, so any SQL error propagates to the caller; the static
            // wrapper in DBPurchFunc is what logs it.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // Sorted by BilagsNr first and only then by date descending, the reverse priority of
            // GetPurchTable.
            da.SelectCommand.CommandText = "SELECT * FROM PurchTable WHERE Company = " + GlobalVar.ActiveId + " AND (BilagsDato >= CONVERT(DATETIME, '"+fromdate+"', 102)) AND (BilagsDato < CONVERT(DATETIME, '" + todate + "', 102)) ORDER BY BilagsNr, BilagsDato DESC";


          
             da.Fill(dt);
             return dt;          
        
           
           
        }




        #endregion
        #region Kreditorfakturalinier

        // Alle linier på Kreditorfakturaen
        public DataTable GetPurchLine_TMP_ByPurchTableId(int _purchTable_id)
        {
            DataTable dt = new DataTable("PurchLine_TMP");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // Lines belong to a header through Hvd_id, and sorting by LinieNr returns them in
                // line order.
                da.SelectCommand.CommandText = "SELECT * FROM PurchLine_TMP WHERE Company = " + GlobalVar.ActiveId + " AND Hvd_id="
                    + _purchTable_id +" ORDER BY LinieNr ";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchLine_TMP_ByPurchTableId: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }
        /// <summary>
        /// Henter kun kolonne/variablerne Ingen record
        /// </summary>
        public DataTable GetPurchLine_TMP_structure()
        {
            DataTable dt = new DataTable("PurchLine_TMP");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                // Schema-only query like GetPurchTable_TMP_structure: zero rows, but the
                // PurchLine_TMP columns.
                da.SelectCommand.CommandText = "SELECT top(0) * FROM PurchLine_TMP WHERE Company = " + GlobalVar.ActiveId;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchLine_TMP_ByPurchTableId: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

        // Alle linier på Kreditorfakturaen
        public DataTable GetPurchLine_ByPurchTableId(int _purchTable_id)
        {
            DataTable dt = new DataTable("PurchLine");
            try
            {
                da.SelectCommand.Parameters.Clear();

                da.SelectCommand.CommandType = CommandType.Text;

                da.SelectCommand.CommandText = "SELECT * FROM PurchLine WHERE Company = " + GlobalVar.ActiveId + " AND Hvd_id="
                    + _purchTable_id + " ORDER BY LinieNr";

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBPurch.GetPurchLine_ByPurchTableId: " + ex.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }

            return dt;
        }

        /// <summary>
        /// Sletter samlevaren/stykliste og alle undervare
        /// </summary>
        public bool SletSamleVareLinjerPurch_TMP(int _hvd_id, String _samlevarenr)
        {
            Boolean res = false;
            DataTable dt = new DataTable("PurchLine_TMP");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;

            // Removes only the rows of this header whose HovedVareNr matches the given item number
            // and whose Varetype is 10; all other lines on the header stay.
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_TMP WHERE Company = " + GlobalVar.ActiveId
                                                 + " AND Hvd_id=" + _hvd_id
                                                 + " AND HovedVareNr = @samlevarenr AND Varetype = 10 ";
            da.SelectCommand.Parameters.AddWithValue("@samlevarenr", _samlevarenr ?? String.Empty);
            try
            {
                // Fill executes the DELETE, which returns no result set, so dt stays empty and res
                // becomes true even when no row matched.
                da.Fill(dt);
                res = true;
            }
            catch (Exception ex)
            {
               // Any exception is written to the log and reported to the caller only as false.
               objWLF.WriteToErrorFile("DBPurch.SletSamleVareLinjerPurch_TMP: " + ex.Message);
               objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
               res = false; 
            }
            return res;

        }


        #endregion
        #region Opdatering
        /// <summary>
        /// Deletes lines first, then batch and serial rows, and the header last. The helpers have
        /// no error handling, so the first failure jumps to the catch and skips the remaining
        /// steps, including the header delete, while rows already deleted stay deleted.
        /// </summary>
        public Boolean DeletePurch_TMP(int _Hvd_tmp_id)
        {
            Boolean res = false;
            try
            
            {
                DataTable dtSalesLine_tmp = DeletePurchLine_TMP_ById(_Hvd_tmp_id);
                // Batch and serial tables are cleared only when this licence flag is set;
                // otherwise their rows for the header are left as they are.
                if (LicenseUtils.ModBatchSerie)
                {
                    DataTable dt = DeletePurchLine_batch_TMP_ById(_Hvd_tmp_id);
                    DataTable ds = DeletePurchLine_serie_TMP_ById(_Hvd_tmp_id);                
                }
                 
                DataTable dtPurchTable_TMP = DeletePurchTable_TMP_ById(_Hvd_tmp_id);
                res = true;
            }
            catch
            {
                // The exception is swallowed without logging, so the caller only sees false.
                return res;
            }

            return res;

        }


        /// <summary>
        /// Sletter posten, der er skrevet i tmp
        /// </summary>
        private DataTable DeletePurchLine_TMP_ById(int _Hvd_tmp_id)
        {
            DataTable dt = new DataTable("PurchLine_TMP");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;

            // Lines are matched by Hvd_id; the header row itself is removed by
            // DeletePurchTable_TMP_ById, which matches on id.
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_TMP WHERE Company = " + GlobalVar.ActiveId + " AND Hvd_id = " + _Hvd_tmp_id + " ";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Sletter posten, der er skrevet i tmp
        /// </summary>
        private DataTable DeletePurchTable_TMP_ById(int _Hvd_tmp_id)
        {
            DataTable dt = new DataTable("PurchTable_TMP");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "DELETE FROM PurchTable_TMP WHERE Company = " + GlobalVar.ActiveId + " AND id = " + _Hvd_tmp_id + " ";

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Sletter posten, der er skrevet i tmp
        /// </summary>
        private DataTable DeletePurchLine_batch_TMP_ById(int _Hvd_tmp_id)
        {
            DataTable dt = new DataTable("PurchLine_batch_TMP");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;

            // Batch and serial rows refer to the header through purch_table_id rather than Hvd_id.
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_batch_TMP WHERE Company = " + GlobalVar.ActiveId + " AND purch_table_id = " + _Hvd_tmp_id + " ";

            da.Fill(dt);

           

            return dt;
        }


     private DataTable DeletePurchLine_serie_TMP_ById(int _Hvd_tmp_id)
        {
            DataTable dt = new DataTable("PurchLine_serie_TMP");
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "DELETE FROM PurchLine_serie_TMP WHERE Company = " + GlobalVar.ActiveId + " AND purch_table_id = " + _Hvd_tmp_id + " ";

            da.Fill(dt);

            return dt;
        }

        public Boolean Delete_krepost_finansposter(String _posttype, int _doc_type, int _bilagsnr, String _kontonr)
        {
            // Two DELETE statements run as one batch. The first removes Finansposter rows matching
            // PostType, BilagsNr and doc_type. The second removes Krepost rows matching BilagsType
            // (the same posttype value), BilagsNr, KontoNr and doc_type, so the account number
            // narrows only the Krepost delete. The company id is a quoted literal and the other
            // values are typed parameters.
            SqlCommand tmpCommand = new SqlCommand(@"DELETE FROM Finansposter WHERE Company='" + GlobalVar.ActiveId + @"' AND PostType = @posttype AND BilagsNr = @bilagsnr AND doc_type = @doc_type;DELETE FROM Krepost WHERE Company='" + GlobalVar.ActiveId + @"' AND BilagsType = @posttype AND BilagsNr = @bilagsnr AND KontoNr = @kontonr AND doc_type = @doc_type;", sqlconnect.sqlCon);

            SqlParameter p0 = tmpCommand.Parameters.Add("@posttype", SqlDbType.VarChar);
            p0.Direction = ParameterDirection.Input;
            p0.Value = _posttype;

          
            SqlParameter p4 = tmpCommand.Parameters.Add("@doc_type", SqlDbType.Int);
            p4.Direction = ParameterDirection.Input;
            p4.Value = _doc_type;

            SqlParameter p5 = tmpCommand.Parameters.Add("@bilagsnr", SqlDbType.Int);
            p5.Direction = ParameterDirection.Input;
            p5.Value = _bilagsnr;

           
            SqlParameter p6 = tmpCommand.Parameters.Add("@kontonr", SqlDbType.VarChar);
            p6.Direction = ParameterDirection.Input;
            p6.Value = _kontonr;

            try
            {
                // The command was built on sqlconnect.sqlCon before connect() ran, and it is
                // assigned that connection again here, after connecting.
                sqlconnect.connect();
                tmpCommand.Connection = sqlconnect.sqlCon;
                tmpCommand.ExecuteNonQuery();
                // True means the batch ran without error, not that any row was deleted.
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Delete_Salgsbilag: " + ex.Message);
                objWLF.WriteToErrorFile(tmpCommand.CommandText);
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the separate connection is released and the
                // command disposed on every path.
                sqlconnect.disConnect();
                tmpCommand.Dispose();
            }
        }

        #endregion

        #region Metoder til IDisposable-patern
        /// <summary>
        /// Only the disposing branch releases anything: first the adapter if it exists, then the
        /// shared connection. Called from the finalizer with false, it does nothing.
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

        public void Dispose() // Denne metode kaldes, når en bruger rydder op med "Using"
        {
            Dispose(true);
            // The finalizer is suppressed because the resources were already released by the call
            // above.
            GC.SuppressFinalize(this);
        }

        ~DBPurch()
        {
            Dispose(false); // Denne metode kaldes af GC (Garage Collector)
        }


        #endregion
    }
}
