/*
 * Reads and creates a company's row in the FasteKonti table, and returns single account columns
 * from it as strings. Almost every method builds a SqlCommand with an @Company parameter taken
 * from GlobalVar.ActiveId, connects the shared sqlconnect helper, loads the result into a
 * DataTable, and disconnects and disposes the command in a finally block. Failures do not
 * propagate: they are written to the error log with the SQL text, and the method returns an empty
 * table, false or an empty string. GetfejlkontoKontoTA instead runs on the global transaction
 * connection and leaves that connection open. The debtor and creditor lookups combine group tables
 * with the Fejlkonto fallback.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
  /// <summary>
  /// Each instance keeps its own connection helper, and every method connects and disconnects it,
  /// so calls on one instance should not overlap, for example from several threads.
  /// </summary>
  public class DBFaste
    {
        /// <summary>
        /// Error log rooted at the application's base directory; every catch block writes the
        /// exception message to it and, for SqlCommand-based methods, the query text as well.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Its sqlCon is passed to each command's constructor and assigned again after connect(),
        /// so each command runs on whatever connection object the helper holds once connected.
        /// </summary>
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Returns the FasteKonti rows with id 0 for the active company. On any error it returns
        /// the DataTable as far as it was filled, usually empty, so callers cannot tell a failure
        /// from a missing row.
        /// </summary>
        public DataTable GetFasteKonti()
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM FasteKonti Where id = 0 And Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            // ActiveId is read when the method runs, not when the instance is built, so switching
            // the active company between calls changes which row is read.
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            try
            {
                // ExecuteReader needs an open connection, so connect() has to come before the
                // command executes; disConnect() in finally undoes it on every path.
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                // Load copies the reader's first result set into the table, so the data stays
                // usable after the connection closes in finally.
                dtbl.Load(oDataReader);
                return dtbl;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFasteKonti: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                // The table is returned even after an exception, so a caller always gets a
                // non-null DataTable from this method.
                return dtbl;
            }
            finally
            {
                // Runs after either return statement, so the connection is released on both
                // success and failure.
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// True when the active company has at least one FasteKonti row, whatever its id. Unlike
        /// GetFasteKonti, this query has no id filter. A database error also yields false, so a
        /// caller that calls CreateFasteKonti on false may try to insert after a failed check.
        /// </summary>
        public bool FasteKontiExists()
        {
            SqlCommand cmd = new SqlCommand("SELECT id FROM Fastekonti WHERE Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                // Only the row count matters; the id values read are discarded.
                if (dtbl.Rows.Count > 0)
                return true;
                return false;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFasteKonti: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                // The log prefix here is "GetFasteKonti:", the same text GetFasteKonti uses, so
                // the logged query text is what tells the two apart.
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Inserts the row with id 0 for the active company, which is the row GetFasteKonti looks
        /// for. It returns true only if ExecuteNonQuery completes without an exception, and false
        /// after logging otherwise.
        /// </summary>
        public bool CreateFasteKonti()
        {
            // Only id and Company are supplied; every account column takes the table's default or
            // NULL, so the getters below return an empty string for them until they are filled in.
            SqlCommand cmd = new SqlCommand("Insert Into Fastekonti (id,Company) VALUES (0,@Company) ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;


            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                // The affected-row count is ignored; success is judged only by the absence of an
                // exception, such as a key violation when the row already exists.
                cmd.ExecuteNonQuery();
                return true;
 
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Create Fastekonti: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the Bank column of the active company's FasteKonti row as a string. The other
        /// single-column getters follow the same pattern with their own column.
        /// </summary>
        public string GetBankKontoKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT Bank from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            // Stays "" unless the row is read, so every failure path returns an empty string
            // rather than null.
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                // With no row for the company, Rows[0] throws IndexOutOfRangeException, which the
                // catch turns into "". A NULL column becomes DBNull, whose ToString() is also "".
                // With several rows, the first one returned is used, and without ORDER BY that
                // order is not defined.
                top = dtbl.Rows[0]["Bank"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetBankKonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                // Returns "" on any error after logging, so callers must treat an empty string as
                // "not configured or not readable".
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the Fejlkonto column for the active company. GetDebSamleKonto and
        /// GetKreSamleKonto use it as the fallback when a group has no SamleFinansNr.
        /// </summary>
        public string GetfejlkontoKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT Fejlkonto from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["Fejlkonto"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Reads the same Fejlkonto value as GetfejlkontoKonto, but inside the caller's open
        /// transaction on GlobalVar.sqlTransactiontrackingConnection. It does not connect,
        /// disconnect or dispose anything, so the caller owns the connection and transaction and
        /// must have opened them before calling.
        /// </summary>
        public string GetfejlkontoKontoTA()
        {
            // Passing GlobalVar.Transaction is required because SqlCommand refuses to execute on a
            // connection with a pending local transaction unless the command is enlisted in it.
            SqlCommand cmd = new SqlCommand("SELECT Fejlkonto from FasteKonti Where Company = @Company ", GlobalVar.sqlTransactiontrackingConnection ,GlobalVar.Transaction);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                // Only the connection is reassigned; the transaction set in the constructor stays
                // on the command.
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["Fejlkonto"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the RoundingAccount column for the active company. Errors are logged under the
        /// prefix "GetFejlkonto:" followed by the query text, which is what distinguishes this
        /// method's entries in the log.
        /// </summary>
        public string GetAfrundingsKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT RoundingAccount from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["RoundingAccount"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }


        /// <summary>
        /// Returns the GebyrSalg column for the active company, with "" for a missing row, NULL or
        /// error.
        /// </summary>
        public string GetGebyrkontoKontoSalg()
        {
            SqlCommand cmd = new SqlCommand("SELECT GebyrSalg from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["GebyrSalg"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetGebyrkontoKontoSalg: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the GebyrKøb column; the non-ASCII column name must match the database exactly
        /// in both the SQL text and the row indexer. Errors are logged with the prefix
        /// "GetGebyrkontoKontoSalg:", so the logged query text is what tells this method apart from
        /// GetGebyrkontoKontoSalg.
        /// </summary>
        public string GetGebyrkontoKontoKob()
        {
            SqlCommand cmd = new SqlCommand("SELECT GebyrKøb from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["GebyrKøb"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetGebyrkontoKontoSalg: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Finds the account for a debtor number in two steps. It looks up the debtor, reads its
        /// Gruppe and takes that group's SamleFinansNr. If the debtor exists but the group row is
        /// missing or SamleFinansNr is empty or NULL, it falls back to the company's Fejlkonto. An
        /// unknown debtor number returns "", not the fallback.
        /// </summary>
        public string GetDebSamleKonto(string _debitornummer)
        {

            // The debtor and group lookups share this connection's adapter, and the using block
            // disposes it on every exit path. The Fejlkonto fallback runs on the class's own
            // sqlconnect instead.
            using (db_conn _doConn = new db_conn())
            {
                string top = "";
                DataTable dtblDebitor = new DataTable();
                DataTable dtblDebitorGruppe = new DataTable();
                try
                {
                    // Zero rows means the debtor number was not found, and the method returns ""
                    // without consulting the group or the fallback.
                    dtblDebitor = db_debitor_func.get_debitor_by_debitor_no(  _debitornummer  , _doConn.da);

                    if (dtblDebitor.Rows.Count != 0)
                    {
                        // The unboxing cast requires Gruppe to be stored as an int. Another type
                        // or DBNull throws InvalidCastException, which the catch turns into "".
                        dtblDebitorGruppe = db_debitor_func.get_debitor_group(  (int) dtblDebitor.Rows[0]["Gruppe"]  ,   _doConn.da);
                        if (dtblDebitorGruppe.Rows.Count != 0)
                            top = dtblDebitorGruppe.Rows[0]["SamleFinansNr"].ToString();
                        // Example: a debtor in a group whose SamleFinansNr is NULL gets "" from
                        // DBNull.ToString(), so this branch returns the Fejlkonto value, or "" if
                        // that is not configured either.
                        if (string.IsNullOrEmpty(top))
                            top = GetfejlkontoKonto();
                    }
                    return top;

                }
                catch (Exception ex)
                {
                    objWLF.WriteToErrorFile("GetDebSamleKonto: " + ex.Message);
                    return top;
                }
            }
        }

        /// <summary>
        /// The creditor counterpart of GetDebSamleKonto, with the same lookup order and Fejlkonto
        /// fallback. It calls helpers that take no connection argument, so this method opens and
        /// manages no connection itself.
        /// </summary>
        public string GetKreSamleKonto(string _kreditornummer)
        {
            
            string top = "";
            DataTable dtblKreditor = new DataTable();
            DataTable dtblKreditorGruppe = new DataTable();
            try
            {
                // An unknown creditor number gives zero rows and the method returns "", without
                // the Fejlkonto fallback.
                dtblKreditor = DBKreditorFunc.GetKreditorByKreditorNumber(_kreditornummer);

                if (dtblKreditor.Rows.Count != 0)
                {
                    // As in the debtor case, Gruppe must unbox to int; any other stored type is
                    // caught and yields "".
                    dtblKreditorGruppe = DBKregrpFunc.GetKreditorGruppe((int)dtblKreditor.Rows[0]["Gruppe"]);
                    if (dtblKreditorGruppe.Rows.Count != 0)
                        top = dtblKreditorGruppe.Rows[0]["SamleFinansNr"].ToString();
                    // Reached only for an existing creditor, when the group row is missing or its
                    // SamleFinansNr is empty or NULL.
                    if (string.IsNullOrEmpty(top))
                        top = GetfejlkontoKonto();
                }
                return top;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKreSamleKonto: " + ex.Message);
                return top;
            }
        }

        /// <summary>
        /// Returns the MedSamle column for the active company, with "" for a missing row, NULL or
        /// error.
        /// </summary>
        public string GetMedlemSamleKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT MedSamle from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                // The indexer is spelled "Medsamle" while the query selects MedSamle.
                // DataColumnCollection falls back to a case-insensitive name match, so the lookup
                // still finds the column as long as only one column matches that way.
                top = dtbl.Rows[0]["Medsamle"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetMedlemsamleKonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the MedKontingent column for the active company, with "" for a missing row, NULL
        /// or error.
        /// </summary>
        public string GetMedlemKontingentKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT MedKontingent from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["MedKontingent"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetMedlemKontingentKonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }


        /// <summary>
        /// Returns the BundRabatSalg column. Errors are logged under the prefix "GetFejlkonto:", so
        /// the query text in the next log line is what identifies this method.
        /// </summary>
        public string GetBundRabatSalgKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT BundRabatSalg from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["BundRabatSalg"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the BundRabatKob column. It shares the "GetFejlkonto:" log prefix with several
        /// getters; the logged SQL names the column that was read.
        /// </summary>
        public string GetBundRabatKobKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT BundRabatKob from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["BundRabatKob"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the LinjeRabatKob column for the active company, with "" for a missing row, NULL
        /// or error.
        /// </summary>
        public string GetLinjeRabatKobKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT LinjeRabatKob from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["LinjeRabatKob"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetLinjeRabatKob: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the LinjeRabatSalg column for the active company, with "" for a missing row,
        /// NULL or error.
        /// </summary>
        public string GetLinjeRabatSalgKonto()
        {
            SqlCommand cmd = new SqlCommand("SELECT LinjeRabatSalg from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["LinjeRabatSalg"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetLinjeRabatSalg: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }


        /// <summary>
        /// Returns the LagFinansKontoAfgang column for the active company. Like the other getters,
        /// it opens and closes its own connection per call, so reading several columns means one
        /// round trip per column.
        /// </summary>
        public string GetLagerAfgangKontoStatus()
        {
            SqlCommand cmd = new SqlCommand("SELECT LagFinansKontoAfgang from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["LagFinansKontoAfgang"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetLagerAfgangKontoStatus: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the LagFinansKontoTilgang column for the active company, with "" for a missing
        /// row, NULL or error.
        /// </summary>
        public string GetLagerTilgangKontoStatus()
        {
            SqlCommand cmd = new SqlCommand("SELECT LagFinansKontoTilgang from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["LagFinansKontoTilgang"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetLagerTilgangKontoStatus: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the LagRegFinansKontoAfgang column for the active company, with "" for a missing
        /// row, NULL or error.
        /// </summary>
        public string GetLagerRegAfgangKontoDrift()
        {
            SqlCommand cmd = new SqlCommand("SELECT LagRegFinansKontoAfgang from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                top = dtbl.Rows[0]["LagRegFinansKontoAfgang"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetLagerRegAfgangKontoDrift: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }
        /// <summary>
        /// Returns the LagRegFinansKontoTilgang column for the active company, with "" for a
        /// missing row, NULL or error. Its log prefix reads "GetRegLagerTilgangKontoDrift:".
        /// </summary>
        public string GetLagerRegTilgangKontoDrift()
        {
            SqlCommand cmd = new SqlCommand("SELECT LagRegFinansKontoTilgang from FasteKonti Where Company = @Company ", sqlconnect.sqlCon);
            SqlParameter prm = cmd.Parameters.Add("@Company", SqlDbType.Int);
            prm.Direction = ParameterDirection.Input;
            prm.Value = GlobalVar.ActiveId;

            SqlDataReader oDataReader;
            DataTable dtbl = new DataTable();
            string top = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                oDataReader = cmd.ExecuteReader();
                dtbl.Load(oDataReader);
                // As in every getter, only the first row is read, and an empty result throws into
                // the catch so that "" is returned.
                top = dtbl.Rows[0]["LagRegFinansKontoTilgang"].ToString();
                return top;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetRegLagerTilgangKontoDrift: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return top;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

    }
}
