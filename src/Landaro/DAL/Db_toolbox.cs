/*
 * Data-access helpers for SQL Server: they copy rows between tables, update rows from parallel
 * column and value arrays, read a table's current identity value, and open or close a connection
 * together with a data adapter. The DB_ToolBox constructor and DB_conn both go through the static
 * Open_DBConnection. The instance methods build command text from their array arguments and bind
 * each value as a VarChar parameter named by its array position. They then run the command on
 * sqlconnect's connection after calling connect(), and on failure they write to the error log and
 * return false or null instead of throwing. Connections keeps one static SqlConnection built from
 * GlobalVar.ConnectionString.
 */
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;



namespace Landaro.DAL
{
    // Funktioner til insert, update og select

    /// <summary>
    /// <para>Når Database classen oprettes vil:</para>
    ///      <para>- En connection til databasen blive oprettet.</para>
    ///      <para>- En dataadapter med en tom selectcommand blive oprettet, og klar til brug.</para>
    /// <para>Hvis SqlConnection ikke oprettes rigtigt vil en fejlmeddelelse blive vist</para>
    /// </summary>

    public partial class DB_ToolBox
    {
        /// <summary>
        /// Filled by the constructor through Open_DBConnection; it stays unopened or null if
        /// opening fails.
        /// </summary>
        SqlConnection cn = null;
        SqlDataAdapter da = null;

        /// <summary>
        /// Empty, so the adapter created for this class starts with an empty select command.
        /// </summary>
        String defaultSQL = "";
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        public DB_ToolBox()
        {
            // Opens a connection as soon as the object is built; a failure shows a message box
            // instead of throwing, so construction always completes.
            Open_DBConnection(defaultSQL, ref cn, ref da);

        }



        // Tilføjet funktion til at kunne kopiere en række til en anden tabel

        public bool CopyRow_to_table_where(string tbl_from, string tbl_to, string[] dont_copy_col, string[] where_col, string[] where_val)
        {
            // Copies every matching row of tbl_from into tbl_to, leaving out the columns in
            // dont_copy_col, and returns false after logging if anything fails. The column list is
            // read at run time from the system catalog by the name of tbl_from, and the same names
            // are used for both the insert list and the select list, so tbl_to must have those
            // columns.
            bool firstTime = true;
            int i = 0;


            string command_text = @"DECLARE @ColName NVARCHAR(255) 
                                    DECLARE @SQL NVARCHAR(MAX) = ''
                                    DECLARE Table_Cursor CURSOR 
                                    FOR SELECT [B].[Name] FROM SYSOBJECTS AS [A], SYSCOLUMNS AS [B] 
                                    WHERE [A].[ID] = [B].[ID] AND A.name = @tbl_from
                                    OPEN Table_Cursor 
                                    FETCH NEXT FROM Table_Cursor INTO @ColName 
                                    WHILE (@@FETCH_STATUS = 0) 
                                    BEGIN 
                                        DECLARE @SkipComma BIT = 0  
                                        IF ( ";



            // Builds the condition that decides whether a column is copied; for example,
            // {"ID","Stamp"} gives " @ColName <> @dont_copy0 AND @ColName <> @dont_copy1".
            firstTime = true;
            i = 0;
            foreach (string x in dont_copy_col)
            {
                if (firstTime)
                {
                    command_text = command_text + " @ColName <> @dont_copy" + i;
                    firstTime = false;
                }
                else
                {
                    command_text = command_text + " AND @ColName <> @dont_copy" + i;
                }
                i++;
            }
            if (firstTime)
            {
                // With no excluded columns the condition is "1 = 1", so every column of tbl_from
                // is copied.
                command_text = command_text + " 1 = 1";
            }

            // A comma is added after an included column only when another column follows, and a
            // trailing comma left by skipped last columns is removed after the loop. A
            // skipped column sets @SkipComma, so it adds neither its name nor a comma.
            command_text = command_text + @") 
                                                SET @SQL = @SQL + @ColName
                                            ELSE 
                                                SET @SkipComma = 1 
                                           FETCH NEXT FROM Table_Cursor INTO @ColName 
                                        IF (@SkipComma = 0 AND @@FETCH_STATUS = 0)  
                                        SET @SQL = @SQL + ',' 
                                       END 
                                       CLOSE Table_Cursor 
                                       DEALLOCATE Table_Cursor 
                                       IF (RIGHT(@SQL, 1) = ',') SET @SQL = LEFT(@SQL, LEN(@SQL) - 1)
                                       SET @SQL = 'INSERT INTO ' + @tbl_to + '(' + @SQL + ')' + ' SELECT ' + @SQL +  ' FROM ' + @tbl_from ";

            // Appends the WHERE clause to the dynamic SQL string. Column names are inserted as
            // text, while each value is read from @whereN on the server and has its single quotes
            // doubled before it is quoted. For example, {"Nr","Type"} gives "WHERE Nr = '…' AND
            // Type = '…'". An empty where_col adds no WHERE, so every row is copied.
            firstTime = true;
            i = 0;
            foreach (string x in where_col)
            {
                if (firstTime)
                {
                    command_text = command_text + " + ' WHERE " + x + " = ''' + REPLACE(@where" + i + ", '''', '''''') + '''' ";
                    firstTime = false;
                }
                else
                {
                    command_text = command_text + " + ' AND " + x + " = ''' + REPLACE(@where" + i + ", '''', '''''') + '''' ";
                }
                i++;
            }

            command_text = command_text + "EXEC(@SQL); ";


            SqlCommand cmd = new SqlCommand(command_text, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            // Parameter names follow the same index order as the placeholders above; where_val
            // must have at least as many entries as where_col, or the batch refers to an
            // undeclared @whereN and fails.
            i = 0;
            foreach (string x in dont_copy_col)
            {
                SqlParameter param1 = cmd.Parameters.Add("@dont_copy" + i, SqlDbType.VarChar);
                param1.Direction = ParameterDirection.Input;
                param1.Value = x;
                i++;
            }

            i = 0;
            foreach (string x in where_val)
            {
                SqlParameter param2 = cmd.Parameters.Add("@where" + i, SqlDbType.VarChar);
                param2.Direction = ParameterDirection.Input;
                param2.Value = x;
                i++;
            }

            SqlParameter param = cmd.Parameters.Add("@tbl_from", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = tbl_from;

            SqlParameter param3 = cmd.Parameters.Add("@tbl_to", SqlDbType.VarChar);
            param3.Direction = ParameterDirection.Input;
            param3.Value = tbl_to;





            // The connection given to the SqlCommand constructor is replaced here by
            // sqlconnect.sqlCon, which connect() prepares; it is not disconnected afterwards.
            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();


                return true;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("CopyRow_to_table: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }


        /// <summary>
        /// Updates rows of tbl, setting update_col[i] to update_val[i] for every row where each
        /// where_col[i] equals where_val[i], and returns false after logging on any error. The
        /// table and column names go into the text as given; only the values are parameters.
        /// </summary>
        public bool Update_row_where(string tbl, string[] update_col, string[] update_val, string[] where_col, string[] where_val)
        {

            bool firstTime = true;
            int i = 0;




            string command_text = "UPDATE " + tbl + " SET ";


            // For example, {"Navn","Pris"} gives "Navn= @upd_col0 , Pris= @upd_col1 ". An empty
            // update_col leaves "SET " with nothing after it, so the command fails and false is
            // returned.
            firstTime = true;
            i = 0;
            foreach (string x in update_col)
            {
                if (firstTime)
                {
                    command_text = command_text + x + "= @upd_col" + i + " ";
                    firstTime = false;
                }
                else
                {
                    command_text = command_text + ", " + x + "= @upd_col" + i + " ";
                }
                i++;
            }


            // An empty where_col adds no WHERE clause, so every row in tbl is updated.
            firstTime = true;
            i = 0;
            foreach (string x in where_col)
            {
                if (firstTime)
                {
                    command_text = command_text + "WHERE " + x + " = @where"  + i + " ";
                    firstTime = false;
                }
                else
                {
                    command_text = command_text + "AND " + x + " = @where"  + i + " ";
                }
                i++;
            }


            SqlCommand cmd = new SqlCommand(command_text, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);


            // Every value is sent as VarChar, so SQL Server converts it to each column's type; a
            // value that cannot be converted makes the update fail.
            i = 0;
            foreach (string x in update_val)
            {
                SqlParameter param1 = cmd.Parameters.Add("@upd_col" + i, SqlDbType.VarChar);
                param1.Direction = ParameterDirection.Input;
                param1.Value = x;
                i++;
            }

            i = 0;
            foreach (string x in where_val)
            {
                SqlParameter param2 = cmd.Parameters.Add("@where" + i, SqlDbType.VarChar);
                param2.Direction = ParameterDirection.Input;
                param2.Value = x;
                i++;
            }


            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Update_row_where: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }

        }



        // Tilføjet funktion til at kunne kopiere en række til en anden tabel

        public string CopyRow_to_table(string tbl_from, string tbl_to, string id_col, string id_copy_from)
        {

            // Copies the row of tbl_from whose id_col equals id_copy_from into tbl_to, with every
            // column except id_col. It returns the new row's id_col value as a string from OUTPUT
            // INSERTED, or null on failure. Leaving id_col out lets tbl_to generate its own key.
            // If no row matches, ExecuteScalar returns null, the ToString call throws, and the
            // catch returns null. If several rows match, only the first output value is returned.
            string command_text = @"DECLARE @ColName NVARCHAR(255) 
                                    DECLARE @SQL NVARCHAR(MAX) = ''
                                    DECLARE Table_Cursor CURSOR 
                                    FOR SELECT [B].[Name] FROM SYSOBJECTS AS [A], SYSCOLUMNS AS [B] 
                                    WHERE [A].[ID] = [B].[ID] AND A.name = @tbl_from
                                    OPEN Table_Cursor 
                                    FETCH NEXT FROM Table_Cursor INTO @ColName 
                                    WHILE (@@FETCH_STATUS = 0) 
                                    BEGIN 
                                        DECLARE @SkipComma BIT = 0  
                                        IF (@ColName <> @id_col) 
                                            SET @SQL = @SQL + @ColName
                                        ELSE 
                                            SET @SkipComma = 1 
                                       FETCH NEXT FROM Table_Cursor INTO @ColName 
                                        IF (@SkipComma = 0 AND @@FETCH_STATUS = 0)  
                                            SET @SQL = @SQL + ',' 
                                       END 
                                       CLOSE Table_Cursor 
                                       DEALLOCATE Table_Cursor 
                                       IF (RIGHT(@SQL, 1) = ',') SET @SQL = LEFT(@SQL, LEN(@SQL) - 1)
                                       SET @SQL = 'INSERT INTO ' + @tbl_to + '(' + @SQL + ')' + ' OUTPUT INSERTED.' + @id_col + ' ' + 
                                                  ' SELECT ' + @SQL + ' FROM ' + @tbl_from + ' WHERE ' + @id_col + ' = ''' + REPLACE(@id_copy_from, '''', '''''') + '''' 
                                       EXEC(@SQL); ";


            SqlCommand cmd = new SqlCommand(command_text, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param = cmd.Parameters.Add("@tbl_from", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = tbl_from;

            SqlParameter param3 = cmd.Parameters.Add("@tbl_to", SqlDbType.VarChar);
            param3.Direction = ParameterDirection.Input;
            param3.Value = tbl_to;

            SqlParameter param4 = cmd.Parameters.Add("@id_col", SqlDbType.VarChar);
            param4.Direction = ParameterDirection.Input;
            param4.Value = id_col;

            SqlParameter param5 = cmd.Parameters.Add("@id_copy_from", SqlDbType.VarChar);
            param5.Direction = ParameterDirection.Input;
            param5.Value = id_copy_from;




            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                string result = cmd.ExecuteScalar().ToString();

                return result;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("CopyRow_to_table: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return null;
            }
        }


        //Åbner databaseforbindelsen og opretter dataadapteren med den efterfølgende SQL streng
        public static void Open_DBConnection(String default_sql, ref SqlConnection cn, ref SqlDataAdapter da)
        {

            // Sets cn and da through ref so that both DB_ToolBox and DB_conn can share this setup
            // code.
            try
            {
                // Counted before opening, so the count includes attempts that fail.
                GlobalVar.Open_DBConnection_count += 1;

                cn = new SqlConnection(GlobalVar.ConnectionString);

                cn.Open();

                // The adapter is bound to the now open cn, and default_sql becomes its select
                // command.
                da = new SqlDataAdapter(default_sql, cn);

                // The builder attaches itself to da and generates insert, update and delete
                // commands from the select, so it does not need to be kept in a variable.
                SqlCommandBuilder cb = new SqlCommandBuilder(da);

            }
            catch (Exception ex)
            {
                // On failure cn may hold an unopened connection and da stays as it was, so callers
                // must not assume either is usable.
                string mdbMelding = "Der er fejl på forbindelsen til Database.\n\r \n\r(" + ex.Message + ")";

                MessageBox.Show(mdbMelding, "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        //Lukker databaseforbindelsen og frigiver dataadapteren.
        public static void Close_DBConnection(SqlConnection cn, SqlDataAdapter da)
        {

            // Disposes the adapter before closing the connection; a null da throws here, the error
            // goes to the message box, and cn is then left open.
            try
            {
                da.Dispose();
                cn.Close();

            }
            catch (Exception ex)
            {
                string mdbMelding = "Der er fejl på forbindelsen til Database.\n\r \n\r(" + ex.Message + ")";

                MessageBox.Show(mdbMelding, "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }




        /// <summary>
        /// Returns the last identity value generated for tbl_from in any session, through
        /// IDENT_CURRENT, as a string, or null after logging an error. The finally block always
        /// disconnects sqlconnect and disposes the command, which no other method here does.
        /// </summary>
        public string GetIdentityFromTable(string tbl_from)
        {
            string command_text = "SELECT IDENT_CURRENT(@tbl_from) AS LastIdentity;";

            SqlCommand cmd = new SqlCommand(command_text, sqlconnect.sqlCon);

            SqlParameter param = cmd.Parameters.Add("@tbl_from", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = tbl_from;




            try
            {

                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                // IDENT_CURRENT returns NULL for a table without an identity column or with an
                // unknown name, so ExecuteScalar gives DBNull and the text returned is empty
                // rather than null.
                return cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetIdentityFromTable: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return null;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

    }




    /// <summary>
    /// Owns one connection and one adapter, opened in the constructor and released by Dispose, so
    /// it can be used in a using block.
    /// </summary>
    public class DB_conn : IDisposable
    {
        SqlConnection cn = null;
        SqlDataAdapter da = null;

        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// TOP(0) returns the columns of VARE with no rows, so filling from this adapter gives only
        /// the table's schema.
        /// </summary>
        String defaultSQL = "SELECT TOP(0) * FROM VARE";
        public DB_conn()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da);



        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                if (da != null)
                    da.Dispose();
                // Called even when da is null; cn is set before Open is attempted, so it is
                // normally present even after a failed open.
                cn.Close();

            }
        }

        public void Dispose()
        {
            // SuppressFinalize skips the finalizer once the resources have been released here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DB_conn()
        {
            // With disposing false nothing is released, because the connection and adapter are
            // managed objects with their own cleanup.
            Dispose(false);
        }
    }





    /// <summary>
    /// Lav connections statik.
    /// I tilfældet der skulle være connection klasser der bruge den samme connection
    /// </summary>
    public static class Connections
    {
        /// <summary>
        /// Shared by every caller in the process; it stays null until Init_sql_connection has been
        /// called.
        /// </summary>
        public static SqlConnection sql_connection { get; set; }
        public static void Init_sql_connection()
        {
            // Only creates the connection; callers must open it, and calling this again replaces
            // the shared instance without closing the old one.
            sql_connection = new SqlConnection(GlobalVar.ConnectionString);

        }
    }



}
