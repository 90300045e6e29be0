/*
 * Reads and writes rows of the KasseKladder, KasseKladde, KasseKladderBogf and KasseKladdeBogf
 * tables, and every statement is scoped to the company in GlobalVar.ActiveId. Select methods reuse
 * the SqlDataAdapter the caller passes in: each one clears its SelectCommand parameters, replaces
 * the text and fills a new DataTable, so that SelectCommand and its connection must already be set
 * up. Delete and insert methods run commands on the supplied connection, or, for the insert,
 * optionally on the shared transaction-tracking connection and GlobalVar.Transaction; database
 * errors there come back as false rather than as exceptions. KasseKladde rows point to a
 * KasseKladder row through KladdeId, the Id that create_finance_journal hands back after
 * inserting.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_ledger_journal : IDisposable
    {
        //Constructoren
        public db_ledger_journal()
        {
        }

        //Metoder
        public DataTable get_ledger_journal(SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladder");
            // The adapter is shared between calls, so clearing first means only the parameters
            // this query sets are sent with it.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Sorting by InUse and then Id puts rows with InUse false (0) ahead of those with true
            // (1), each group in Id order.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company='" + GlobalVar.ActiveId + "' ORDER BY InUse, Id";
            da.Fill(dataTable);
            return dataTable;
        }

        public DataTable get_ledger_journal(int kladde_id, SqlDataAdapter da)
        {
            // Same query as the overload above, narrowed to one Id; when no row matches for the
            // active company the result is an empty table with the selected columns.
            DataTable dataTable = new DataTable("KasseKladder");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company='" + GlobalVar.ActiveId + "' AND Id = '" + kladde_id + "' ORDER BY InUse, Id";
            da.Fill(dataTable);
            return dataTable;
        }

        public DataTable get_booked_ledger_journal(SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladderBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The highest kladdeId comes first, and rows with the same kladdeId follow in
            // ascending cdate order.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladderBogf WHERE Company='" + GlobalVar.ActiveId + "' ORDER BY kladdeId DESC, cdate";
            da.Fill(dataTable);
            return dataTable;
        }

        public bool delete_ledger_journal(int _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {

            // Deletes the KasseKladder row with the given Id; KasseKladde lines are removed by
            // delete_ledger_journal_records, not here.
            bool outResult = false;
            string sqlStatement = "DELETE FROM [dbo].[KasseKladder] WHERE Company = " + GlobalVar.ActiveId + " AND Id=" + _kalddeId.ToString() + " ";
            // Replaces whatever DeleteCommand the adapter held with a new command on cn.
            da.DeleteCommand = (SqlCommand)cn.CreateCommand();
            da.DeleteCommand.CommandText = sqlStatement;

            try
            {
                // ExecuteNonQuery does not open cn, so it must already be open. The result is true
                // when the statement runs without error, even if no row matched, and false on any
                // exception, which stops here and never reaches the wrapper's catch.
                da.DeleteCommand.ExecuteNonQuery();
                outResult = true;
            }
            catch
            {
                outResult = false;
            }

            return outResult;
        }

        public bool delete_ledger_journal_records(int _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {
            bool outResult = false;
            // Deletes every KasseKladde line whose KladdeId matches, for the active company. The
            // success rule is the same as in delete_ledger_journal, so zero matching lines still
            // gives true.
            string sqlStatement = "DELETE FROM [dbo].[KasseKladde] WHERE Company = " + GlobalVar.ActiveId + " AND KladdeId=" + _kalddeId.ToString() + " ";
            da.DeleteCommand = (SqlCommand)cn.CreateCommand();
            da.DeleteCommand.CommandText = sqlStatement;

            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                outResult = true;
            }
            catch
            {
                outResult = false;
            }

            return outResult;
        }

        public DataTable get_ledger_journal_opening(string _journal_name, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladder");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The journal name goes in as a parameter, and a null name becomes an empty string so
            // the parameter always carries a value.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company='" + GlobalVar.ActiveId + "' AND Kladdenavn = @Kladdenavn ";
            da.SelectCommand.Parameters.AddWithValue("@Kladdenavn", _journal_name ?? string.Empty);
            da.Fill(dataTable);
            return dataTable;
        }

        public bool create_finance_journal(LandaroKasseKladde _kasseKladde, bool _withTransAkt, out int _kladdeId, SqlDataAdapter da, SqlConnection cn)
        {

            // Inserts one KasseKladder row built from _kasseKladde and returns its new Id through
            // _kladdeId, which is 0 whenever the method returns false. With _withTransAkt true the
            // insert joins GlobalVar.Transaction on GlobalVar.sqlTransactiontrackingConnection, so
            // it commits or rolls back with the rest of that transaction; otherwise it runs on cn
            // alone.
            _kladdeId = 0;

            // Exactly one of the two branches below replaces this command, because _withTransAkt
            // is either true or false.
            SqlCommand cmd = new SqlCommand();

            //Transaction Tracking
            if (_withTransAkt == true)
            {
                cmd = new SqlCommand("INSERT INTO KasseKladder ([Company] ,[Kladdenavn] ,[UserName] ,[InUse] ,[Standing] ,[Keep] ,[LastBookedDate] ,[NummerSerieName] ,[UdligningerPopup] ,[MType] ,[MKonto], [unique_guid_tmp], [Auto_F5], [external_annex_col], [Auto_F5_MKonto], [valuta_col], [dim_col]) VALUES(@Company, @Kladdenavn, @UserName, @InUse, @Standing, @Keep, @LastBookedDate, @NummerSerieName, @UdligningerPopup, @MType, @MKonto, @unique_guid_tmp, @Auto_F5, @external_annex_col, @Auto_F5_MKonto, @valuta_col, @dim_col) "
                    , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            }

            //Normal situation
            else if (_withTransAkt == false)
            {
                cmd = new SqlCommand("INSERT INTO KasseKladder ([Company] ,[Kladdenavn] ,[UserName] ,[InUse] ,[Standing] ,[Keep] ,[LastBookedDate] ,[NummerSerieName] ,[UdligningerPopup] ,[MType] ,[MKonto], [unique_guid_tmp], [Auto_F5], [external_annex_col], [Auto_F5_MKonto], [valuta_col], [dim_col]) VALUES(@Company, @Kladdenavn, @UserName, @InUse, @Standing, @Keep, @LastBookedDate, @NummerSerieName, @UdligningerPopup, @MType, @MKonto, @unique_guid_tmp, @Auto_F5, @external_annex_col, @Auto_F5_MKonto, @valuta_col, @dim_col) "
                    , cn);
            }

            //Parameter
            SqlParameter Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            // Company always comes from GlobalVar.ActiveId, not from _kasseKladde.
            Company.Value = GlobalVar.ActiveId;

            SqlParameter Kladdenavn = cmd.Parameters.Add("@Kladdenavn", SqlDbType.VarChar);
            Kladdenavn.Direction = ParameterDirection.Input;
            // This read happens before the try, so a null _kasseKladde throws to the caller
            // instead of producing false.
            Kladdenavn.Value = _kasseKladde.Kladddenavn;

            SqlParameter Username = cmd.Parameters.Add("@UserName", SqlDbType.VarChar);
            Username.Direction = ParameterDirection.Input;
            Username.Value = _kasseKladde.Username;

            SqlParameter InUse = cmd.Parameters.Add("@InUse", SqlDbType.Bit);
            InUse.Direction = ParameterDirection.Input;
            InUse.Value = _kasseKladde.InUse;

            SqlParameter Standing = cmd.Parameters.Add("@Standing", SqlDbType.Bit);
            Standing.Direction = ParameterDirection.Input;
            Standing.Value = _kasseKladde.Standing;

            SqlParameter Keep = cmd.Parameters.Add("@Keep", SqlDbType.Bit);
            Keep.Direction = ParameterDirection.Input;
            Keep.Value = _kasseKladde.Keep;

            SqlParameter LastBookedDate = cmd.Parameters.Add("@LastBookedDate", SqlDbType.Date);
            LastBookedDate.Direction = ParameterDirection.Input;
            // Only the date part is sent; a LastBookedDate at 14:30 is stored as that day with no
            // time.
            LastBookedDate.Value = _kasseKladde.LastBookedDate.Date;

            SqlParameter NummerSerieName = cmd.Parameters.Add("@NummerSerieName", SqlDbType.VarChar);
            NummerSerieName.Direction = ParameterDirection.Input;
            NummerSerieName.Value = _kasseKladde.NummerSerieName;

            SqlParameter UdligningerPopup = cmd.Parameters.Add("@UdligningerPopup", SqlDbType.Bit);
            UdligningerPopup.Direction = ParameterDirection.Input;
            UdligningerPopup.Value = _kasseKladde.UdligningerPopup;

            SqlParameter MType = cmd.Parameters.Add("@MType", SqlDbType.VarChar);
            MType.Direction = ParameterDirection.Input;
            // MType and MKonto are inserted as NULL whatever _kasseKladde holds.
            MType.Value = DBNull.Value;

            SqlParameter MKonto = cmd.Parameters.Add("@MKonto", SqlDbType.VarChar);
            MKonto.Direction = ParameterDirection.Input;
            MKonto.Value = DBNull.Value;

            SqlParameter Auto_F5 = cmd.Parameters.Add("@Auto_F5", SqlDbType.Bit);
            Auto_F5.Direction = ParameterDirection.Input;
            Auto_F5.Value = _kasseKladde.Auto_F5;

            SqlParameter external_annex_col = cmd.Parameters.Add("@external_annex_col", SqlDbType.Bit);
            external_annex_col.Direction = ParameterDirection.Input;
            external_annex_col.Value = _kasseKladde.external_annex_col;

            SqlParameter Auto_F5_MKonto = cmd.Parameters.Add("@Auto_F5_MKonto", SqlDbType.Bit);
            Auto_F5_MKonto.Direction = ParameterDirection.Input;
            Auto_F5_MKonto.Value = _kasseKladde.Auto_F5_MKonto;

            SqlParameter valuta_col = cmd.Parameters.Add("@valuta_col", SqlDbType.Bit);
            valuta_col.Direction = ParameterDirection.Input;
            valuta_col.Value = _kasseKladde.valuta_col;

            SqlParameter dim_col = cmd.Parameters.Add("@dim_col", SqlDbType.Bit);
            dim_col.Direction = ParameterDirection.Input;
            dim_col.Value = _kasseKladde.dim_col;


            //Unique guid
            SqlParameter unique_guid_tmp = cmd.Parameters.Add("@unique_guid_tmp", SqlDbType.NVarChar);
            unique_guid_tmp.Direction = ParameterDirection.Input;
            unique_guid_tmp.Value = _kasseKladde.unique_guid_tmp;


            try
            {
                //Transaction tracking
                if (_withTransAkt == true)
                {
                    // This sets the same connection the branch above chose, and in the tracked
                    // case the transaction given to the constructor stays on the command.
                    cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                }
                else if (_withTransAkt == false)
                {
                    cmd.Connection = cn;
                }
                // This throws if the chosen connection is not open, or in the tracked case if
                // GlobalVar.Transaction belongs to another connection; either way the catch below
                // returns false.
                cmd.ExecuteNonQuery();

                //Finde Nye Id 
                _kladdeId = 0;
                DB_ToolBox tool = new DB_ToolBox();
                // The new Id comes back as a string. If it does not parse as an integer, TryParse
                // leaves _kladdeId at 0 while the method still returns true, so a caller can get
                // true together with Id 0.
                string id = tool.GetIdentityFromTable("KasseKladder");
                Int32.TryParse(id, out _kladdeId);

                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to the error file under the application base directory
                // and is not rethrown, so the wrapper's catch only sees exceptions raised before
                // this try.
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return false;
            }
        }

        //Ledger Inuse lines
        public DataTable get_ledger_journal_lines(Int32 kladdeID, string order_by, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // order_by is appended verbatim after ORDER BY, so it must be a valid column list such
            // as "line_no". An empty string makes invalid SQL, and Fill throws that error to the
            // caller.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladde WHERE Company='" + GlobalVar.ActiveId + "' AND KladdeId='" + kladdeID + "' Order By " + order_by;
            da.Fill(dataTable);
            return dataTable;
        }

        public int get_ledger_journal_Last_line_number(Int32 kladdeID, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP(1) * FROM KasseKladde WHERE Company='" + GlobalVar.ActiveId + "' AND KladdeId='" + kladdeID + "' Order By line_no DESC";
            da.Fill(dataTable);

            if (dataTable.Rows.Count > 0)
            {
                int result;
                string lineNoSt = Convert.ToString(dataTable.Rows[0]["line_no"]);
                Int32.TryParse(lineNoSt, out result);

                return result;
            }

            return 0;
        }

        //Ledger Inuse lines
        public DataTable get_ledger_journal_lines_w_debit_kredit(Int32 kladdeID, string order_by, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladde");

            // Adds two derived columns. BelobDebit holds Belob when it is above zero, and
            // BelobKredit holds the negated Belob, cast to decimal(18,2), when it is below zero.
            // Belob 125.50 gives BelobDebit 125.50 and BelobKredit NULL; -40 gives NULL and 40.00;
            // 0 leaves both NULL. order_by follows the same rule as in get_ledger_journal_lines.
            string sqlstatement = "SELECT *, CASE WHEN [Belob] > 0.00 THEN [Belob] ELSE NULL END AS BelobDebit, " +
                "CASE WHEN [Belob] < 0.00 THEN CAST([Belob] AS decimal(18,2)) * -1 ELSE NULL END AS BelobKredit " +
                "FROM [KasseKladde] WHERE Company='" + GlobalVar.ActiveId + "' AND KladdeId = '" + kladdeID + "' Order By " +
                order_by;

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sqlstatement;
            da.Fill(dataTable);
            return dataTable;
        }

        //Selecter lines
        public DataTable get_booked_ledger_journal_lines(Int32 id, string unique_guid, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable("KasseKladdeBogf");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Booked lines are matched by unique_guid, sent as a parameter with null turned into
            // an empty string, and sorted by BilagsNr and then Dato.
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladdeBogf WHERE Company='" + GlobalVar.ActiveId + "' AND unique_guid = @unique_guid ORDER BY BilagsNr, Dato";
            da.SelectCommand.Parameters.AddWithValue("@unique_guid", unique_guid ?? string.Empty);
            da.Fill(dataTable);
            return dataTable;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing) { }
                disposing = true;
            }
        }
    }
}
