/*
 * Resolves database connection strings from named entries, decrypting stored values that look
 * encrypted, and builds INSERT or UPDATE text with matching SqlCommand parameters from a
 * DataTable's columns. A name goes through DbConnectAll for lookup and Crypt for decryption, and
 * saving goes through ConfigFileAll. The SQL builders and ParametreBuild turn column names into
 * parameter names with the same two-argument sanitiser, which is what makes the placeholders in
 * the text line up with the command's parameters.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace ToolLib
{
    public class DatabaseAll
    {
        /// <summary>
        /// GetConnectionString uses this name when given an empty string. It is static, so every
        /// caller shares it.
        /// </summary>
        public static string DatabaseName = "Database";
        bool Encrypted = false;
        /// <summary>
        /// Encryption is decided by content alone: a stored value without "Data Source" counts as
        /// encrypted. A plain connection string contains that text, while Base64 output from
        /// GetEncryptetConnectionString has no spaces and so cannot. A null value throws inside the
        /// try and yields false.
        /// </summary>
        public static bool ConnectionIsEncryptet(string _database)
        {
            bool ConnectionIsEncryptet = false;
            string GetConnect = DbConnectAll.GetDbConnect(_database);
            try
            {
                if (!GetConnect.Contains("Data Source"))
                {
                    ConnectionIsEncryptet = true;
                }
            }
            catch
            {
                ConnectionIsEncryptet = false;
            }
            return ConnectionIsEncryptet;
        }
        
        public static string GetEncryptetConnectionString(string _database)
        {
            // The Base64 result can be stored back with SaveConnectionString, and
            // ConnectionIsEncryptet will then report it as encrypted.
            return Crypt.Encrypt(DatabaseAll.GetConnectionString(_database), "ENCRYPTION_PASSWORD_PLACEHOLDER");
        }
        public static void SaveConnectionString(string _database, string connectionstring)
        {
            // This only updates an existing entry with this key, because
            // ConfigFileAll.SetAppSettingAll adds nothing when the key is missing.
            ConfigFileAll.SetAppSettingAll(_database, connectionstring, "DBConnectAll");
        }
        /// <summary>
        /// A value containing "Initial Catalog" is taken as a full connection string and returned
        /// unchanged, so callers may pass either a setting name or a literal string. Otherwise the
        /// named entry is fetched and decrypted when ConnectionIsEncryptet says so.
        /// </summary>
        public static string GetConnectionString(string _database)
        {
            if (_database == "")
            {
                _database = DatabaseName;
            }
            string GetConnect;
            if (!_database.Contains("Initial Catalog"))
            {
                if (DatabaseAll.ConnectionIsEncryptet(_database))
                {
                    // For an encrypted entry the settings file is read twice, once in
                    // ConnectionIsEncryptet and again here.
                    GetConnect = Crypt.Decrypt(DbConnectAll.GetDbConnect(_database), "ENCRYPTION_PASSWORD_PLACEHOLDER");
                }
                else
                {
                    GetConnect = DbConnectAll.GetDbConnect(_database);
                }
            }
            else
            {
                GetConnect = _database;
            }
            return GetConnect;

        }
        /// <summary>
        /// Strips %, &gt;, &lt;, - and +, and unlike the two-argument form leaves spaces in place.
        /// </summary>
        private static string SQLRepalceRemove_illegalCharacter(string _inputString)
        {
            _inputString = _inputString.Replace("%", "");
            _inputString = _inputString.Replace(">", "");
            _inputString = _inputString.Replace("<", "");
            _inputString = _inputString.Replace("-", "");
            _inputString = _inputString.Replace("+", "");
            return _inputString;
        }
        /// <summary>
        /// Turns a column name into a parameter name: spaces first become underscores, then %,
        /// &gt;, &lt;, -, + and the literal tags (LCY) and (Price) are removed. Example: "Unit
        /// Price (LCY)" becomes "Unit_Price_(LCY)" and then "Unit_Price_". The isParam argument
        /// only selects this overload. Different column names such as "A-B" and "AB" map to the
        /// same parameter name.
        /// </summary>
        private static string SQLRepalceRemove_illegalCharacter(string _inputString, bool isParam)
        {
            _inputString = _inputString.Replace(" ", "_");
            _inputString = _inputString.Replace(" ", "_");
            _inputString = _inputString.Replace("%", "");
            _inputString = _inputString.Replace(">", "");
            _inputString = _inputString.Replace("<", "");
            _inputString = _inputString.Replace("-", "");
            _inputString = _inputString.Replace("+", "");
            _inputString = _inputString.Replace("(LCY)", "");
            _inputString = _inputString.Replace("(Price)", "");
            return _inputString;
        }
        
        /// <summary>
        /// Maps a CLR type's full name, compared case-insensitively, to a SqlDbType. Any name not
        /// listed, such as System.Int64 or System.Double, becomes VarChar.
        /// </summary>
        private static SqlDbType Convert2SqlDbType(string SystemType)
        {
            SqlDbType returnValue;
            switch (SystemType.ToLower())
            {
                case "system.boolean":
                    returnValue = SqlDbType.Bit;
                    break;
                case "system.datetime":
                    returnValue = SqlDbType.DateTime;
                    break;
                case "system.decimal":
                    returnValue = SqlDbType.Decimal;
                    break;
                case "system.byte[]":
                    returnValue = SqlDbType.Image;
                    break;
                case "system.int32":
                    returnValue = SqlDbType.Int;
                    break;
                case "system.string":
                    returnValue = SqlDbType.NVarChar;
                    break;
                case "system.guid":
                    returnValue = SqlDbType.UniqueIdentifier;
                    break;
                case "system.int16":
                    returnValue = SqlDbType.SmallInt;
                    break;
                case "system.byte":
                    returnValue = SqlDbType.TinyInt;
                    break;
                case "system.timespan":
                    returnValue = SqlDbType.Time;
                    break;
                default:
                    returnValue = SqlDbType.VarChar;
                    break;
            }
            return returnValue;
        }
        
        
        /// <summary>
        /// SQL text is produced only when Metode is exactly "INSERT" or "UPDATE" (case-sensitive),
        /// and any other value returns an empty builder. TotalColumnNo is the last column index,
        /// and each loop writes a comma after every column except the last, which closes the list
        /// instead.
        /// </summary>
        public static StringBuilder StringBuild(DataTable PcTable, string Metode, int FieldFromNo, bool IsIdentity)
        {
            DataColumnCollection columns = PcTable.Columns;
            int TotalColumnNo = PcTable.Columns.Count - 1;
            StringBuilder SqlInsert = new StringBuilder();

            if (Metode == "INSERT")
            {
                // The identity INSERT always starts at column 1, skipping column 0 and ignoring
                // FieldFromNo, and begins with DECLARE @NewID and BEGIN TRANSACTION. Example with
                // table Orders and columns Id, Name, Qty: INSERT INTO [Orders] ([Name], [Qty])
                // VALUES (@Name, @Qty).
                if (IsIdentity == true)
                {
                    SqlInsert.Append("DECLARE @NewID integer;\n");
                    SqlInsert.Append("BEGIN TRANSACTION\n");

                    SqlInsert.Append("INSERT INTO [" + PcTable.TableName + "] (");

                    for (int u = 1; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "], ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]) ");

                    SqlInsert.Append("VALUES (");

                    for (int u = 1; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ") ");
                }
                else if (IsIdentity == false)
                {
                    // Without identity, columns from FieldFromNo onward are listed, so a
                    // FieldFromNo of 0 includes column 0.
                    SqlInsert.Append("INSERT INTO [" + PcTable.TableName + "] (");

                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "], ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]) ");

                    SqlInsert.Append("VALUES (");

                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ") ");
                }
            }
            // UPDATE yields only the SET list, ending in a space with no WHERE clause. IsIdentity
            // does not change the output, since both branches build the same assignments, e.g.
            // [Name]=@Name, [Qty]=@Qty.
            if (Metode == "UPDATE")
            {
                SqlInsert.Append("UPDATE [" + PcTable.TableName + "] SET ");

                if (IsIdentity == true)
                {
                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + " ");
                }
                else if (IsIdentity == false)
                {
                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + " ");
                }
            }
            return SqlInsert;
        }
        public static StringBuilder StringBuildWitOutTRANSACTION(DataTable PcTable, string Metode, int FieldFromNo, bool IsIdentity)
        {
            DataColumnCollection columns = PcTable.Columns;
            int TotalColumnNo = PcTable.Columns.Count - 1;
            StringBuilder SqlInsert = new StringBuilder();

            if (Metode == "INSERT")
            {
                if (IsIdentity == true)
                {
                    SqlInsert.Append("DECLARE @NewID integer;\n");

                    SqlInsert.Append("INSERT INTO [" + PcTable.TableName + "] (");

                    for (int u = 1; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "], ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]) ");

                    SqlInsert.Append("VALUES (");

                    for (int u = 1; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ") ");
                }
                else if (IsIdentity == false)
                {
                    SqlInsert.Append("INSERT INTO [" + PcTable.TableName + "] (");

                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "], ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]) ");

                    SqlInsert.Append("VALUES (");

                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ") ");
                }
            }
            if (Metode == "UPDATE")
            {
                SqlInsert.Append("UPDATE [" + PcTable.TableName + "] SET ");

                if (IsIdentity == true)
                {
                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + " ");
                }
                else if (IsIdentity == false)
                {
                    for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                        if (u < TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + ", ");
                        else if (u == TotalColumnNo)
                            SqlInsert.Append("[" + columns[u].ToString() + "]=@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true) + " ");
                }
            }
            return SqlInsert;
        }
        /// <summary>
        /// Builds a SqlCommand with one typed parameter per column from FieldFromNo onward, valued
        /// from row RowNo, with no connection or command text set. The names match the builders'
        /// placeholders only when the same starting column is used, which for the identity INSERT
        /// text means a FieldFromNo of 1.
        /// </summary>
        public static SqlCommand ParametreBuild(DataTable PcTable, int RowNo, int FieldFromNo, bool IsIdentity)
        {
            DataColumnCollection columns = PcTable.Columns;
            int TotalColumnNo = PcTable.Columns.Count - 1;
            SqlCommand thisCommand = new SqlCommand();

            SqlDbType TmpSqlDbType = SqlDbType.BigInt;

            string thisDeclare = "";
            string thisSet = "";


            // IsIdentity has no effect here, because both branches add the same parameters.
            if (IsIdentity == true)
            {
                for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                {
                    TmpSqlDbType = Convert2SqlDbType(columns[u].DataType.ToString());
                    // The cell value is assigned as is, so a DBNull cell gives a DBNull parameter.
                    // The SqlDbType comes from the column's DataType via Convert2SqlDbType.
                    thisCommand.Parameters.Add("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true), (TmpSqlDbType)).Value = PcTable.Rows[RowNo][u];

                    string thisColum = SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true);
                    string thisValue = PcTable.Rows[RowNo][u].ToString();

                    thisDeclare = thisDeclare + "DECLARE @" + thisColum + " " + TmpSqlDbType + "; ";
                    thisDeclare = thisDeclare + "SET @" + thisColum + " = " + thisValue + "; ";
                }
            }
            else if (IsIdentity == false)
            {
                for (int u = FieldFromNo; u <= TotalColumnNo; u++)
                {
                    TmpSqlDbType = Convert2SqlDbType(columns[u].DataType.ToString());
                    thisCommand.Parameters.Add("@" + SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true), (TmpSqlDbType)).Value = PcTable.Rows[RowNo][u];

                    string thisColum = SQLRepalceRemove_illegalCharacter(columns[u].ToString(), true);
                    string thisValue = PcTable.Rows[RowNo][u].ToString();

                    thisDeclare = thisDeclare + "DECLARE @" + thisColum + " " + TmpSqlDbType + "; ";
                    thisDeclare = thisDeclare + "SET @" + thisColum + " = " + thisValue + "; ";
                }
            }


            return thisCommand;
        }
    }
}
