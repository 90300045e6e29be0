using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;

namespace ToolLib
{
    /// <summary>
    /// Static helpers that read DataRow fields with fallback defaults, prepare blank rows and merge
    /// tables. They also send the current row to SQL Server as INSERT, UPDATE or DELETE. Every save
    /// method returns a status code rather than throwing for database errors.
    /// </summary>
    public class DbFunctionsAll
    {
        /// <summary>
        /// Shared by every caller in the process. When true, failures are only logged and no
        /// MessageBox is shown, which suits unattended or batch runs.
        /// </summary>
        public static bool supresserrormessages = false;

        /// <summary>
        /// Makes the editors in a group box editable and enabled ("enable") or read-only (any other
        /// status, which leaves them enabled or not as they are). Controls without ReadOnly are
        /// enabled or disabled (a grid too); containers are walked through.
        /// Returns true once the group is set.
        /// </summary>
        public static bool SetMemGroupEnable(Control group, string status)
        {
            bool enable = status == "enable";
            foreach (Control c in group.Controls)
            {
                System.Reflection.PropertyInfo ro = c.GetType().GetProperty("ReadOnly", typeof(bool));
                if (ro != null && ro.CanWrite)
                {
                    ro.SetValue(c, !enable, null);
                    if (enable) c.Enabled = true;
                }
                else if (c.Controls.Count > 0 && !(c is Infragistics.Win.UltraWinGrid.UltraGridBase))
                    SetMemGroupEnable(c, status);
                else if (!(c is Label) && !(c is Infragistics.Win.Misc.UltraLabel))
                    c.Enabled = enable;
            }
            return true;
        }

        /// <summary>
        /// Get Field from table with no lenth or datatype checks
        /// </summary>
        /// <param name="row">tablename.rows[...]  Name of the table e.g _PcFilterDataSet.Records.Rows[_no]</param>
        /// <param name="fieldName">field name e.g. "Navn"</param> 
        /// <returns>Returns field values großer big or empty string otherwise</returns>
        public static string BlankFieldValue(DataRow row, string fieldName)
        {
            // The value is cast to string with no type check. A non-string column throws
            // InvalidCastException to the caller, since there is no try.
            if (!System.DBNull.Value.Equals(row[fieldName]))
            {
                return (string)row[fieldName];
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Get Field from table with lenth checks to shorten og long text, but without datatype chek
        /// </summary>
        /// <param name="row">tablename.rows[...]  Name of the table e.g _PcFilterDataSet.Records.Rows[_no]</param>
        /// <param name="fieldName">field name e.g. "Navn"</param>
        /// <param name="len">Length of string e.g 40</param>
        /// <returns>Returns field values großer big or empty string otherwise</returns>
        public static string BlankFieldValue(DataRow row, string fieldName, int len)
        {
            if (!System.DBNull.Value.Equals(row[fieldName]))
            {
                string readvalue = (string)row[fieldName];
                // A value longer than len is cut. For example, len 40 and a 55-character value
                // return the first 40 characters. Shorter values come back unchanged.
                if (readvalue.Length > len)
                {
                    return readvalue.Substring(0,len);
                }
                else
                    return readvalue;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Gets int value from field blank="0"
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static int BlankIntFieldValue(DataRow row, string fieldName)
        {
            // A missing column or a non-Int32 value, such as an Int16 or decimal column, is caught
            // and yields 0.
            try
            {
                if (!System.DBNull.Value.Equals(row[fieldName]))
                    return (int)row[fieldName];
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets int16 value from field blank="0"
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static int BlankInt16FieldValue(DataRow row, string fieldName)
        {
            try
            {
                // The unboxing needs exactly Int16. An Int32 or byte column fails and returns 0,
                // and the result is widened to int.
                if (!System.DBNull.Value.Equals(row[fieldName]))
                    return Convert.ToInt32((Int16)row[fieldName]);
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Gets decimal value from field blank="0"
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static decimal BlankCurrenCyFieldValue(DataRow row, string fieldName)
        {
            try
            {
                // Convert accepts any IConvertible. For example, a double 12.5 or a string "12,5"
                // (culture permitting) becomes a decimal. Failure gives 0.
                if (!System.DBNull.Value.Equals(row[fieldName]))
                    return Convert.ToDecimal(row[fieldName]);
                else
                    return 0.00M;
            }
            catch
            {
                return 0.00M;
            }
        }

        /// <summary>
        /// Gets decimal value from field blank="0" (V4.1.5) (Ændret fra double til Decimal)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static decimal BlankDecFieldValue(DataRow row, string fieldName)
        {
            try
            {
                // A direct unbox works only for decimal columns. For example, a double 12.5 fails
                // here and the catch converts it to 12.5M.
                if (!System.DBNull.Value.Equals(row[fieldName]))
                    return (decimal)row[fieldName];
                else
                    return 0.00M;
            }
            catch
            {
                // A conversion that also fails gives 0, because BlankCurrenCyFieldValue catches
                // its own errors.
                return Convert.ToDecimal(BlankCurrenCyFieldValue(row, fieldName));
            }
        }

 


        /// <summary> 
        /// Get Fields stored as date from table
        /// </summary>
        /// <param name="row">tablename.rows[...]  Name of the table e.g _PcFilterDataSet.Records.Rows[_no]</param>
        /// <param name="fieldName">field name e.g. "Navn"</param>
        /// <returns>Returns field values großer big or empty string otherwise</returns>
        public static DateTime BlankDateFieldValue(DataRow row, string fieldName)
        {

            try
            {                
                if (!System.DBNull.Value.Equals(row[fieldName]))
                {
                    // The 01-01-1900 floor is read the same whatever the day/month order of the
                    // current culture. Earlier dates, such as DateTime.MinValue, are raised to it.
                    if (((DateTime)row[fieldName]).Date < DateTime.Parse("01-01-1900").Date)
                    {
                        return (DateTime.Parse("01-01-1900"));
                    }
                    // Dates on or after the floor keep their time part.
                    return (DateTime)row[fieldName];
                }
                else
                    return DateTime.Parse("01-01-1900");
            }
            catch
            {
                // A non-DateTime value or an unknown column also gives 01-01-1900.
                return DateTime.Parse("01-01-1900");
            }

        }


        /// <summary>
        /// Get Fields stored as DateTime from table
        /// </summary>
        /// <param name="row">tablename.rows[...]  Name of the table e.g _PcFilterDataSet.Records.Rows[_no]</param>
        /// <param name="fieldName">field name e.g. "Navn"</param>
        /// <returns>Returns field values großer big or empty string otherwise</returns>
        public static DateTime BlankDateTimeFieldValue(DataRow row, string fieldName)
        {

            try
            {
                if (!System.DBNull.Value.Equals(row[fieldName]))
                {
                    // This is the same floor as BlankDateFieldValue. Midnight is stated
                    // explicitly, which gives the same value.
                    if (((DateTime)row[fieldName]).Date < DateTime.Parse("01-01-1900").Date)
                    {
                        return (DateTime.Parse("01-01-1900 00:00:00"));
                    }
                    return (DateTime)row[fieldName];
                }
                else
                    return DateTime.Parse("01-01-1900 00:00:00");
            }
            catch
            {
                return DateTime.Parse("01-01-1900 00:00:00");
            }

        }


        /// <summary>
        /// Function inserts an initial empty record in the table based upon initial valuse defined in table scheme 
        /// Each fielf must have a default value
        /// </summary>
        /// <param name="PcTable">Name of the table  e.g _PcFilterDataSet.Records where Records is the table name</param>
        /// <param name="_datarow">tablename.Rows.Add()  Name of the table e.g _PcFilterDataSet.Records.Rows.Add()</param>
        /// <returns>returns a datarow with the new empty record</returns>
        public static DataRow InitRecord(DataTable PcTable, DataRow _datarow)
        {
            StringBuilder _sToolTip = new StringBuilder();

          
            // Column 0 is skipped because the loop starts at 1. It is left for the key or identity
            // column. For example, with 5 columns, indexes 1 through 4 are set.
            DataColumnCollection columns = PcTable.Columns;

            int antalcol = PcTable.Columns.Count - 1;

            try
            {
                for (int li = 1; li <= antalcol; li++)
                {
                // The type is matched on its lowercased full name, such as "system.int32". Types
                // not listed get "" and rely on DataColumn conversion, which can throw.
                switch (columns[li].DataType.ToString().ToLower())
                {
                    case "system.boolean":
                        // Int 0 is assigned to a Boolean column, and DataColumn converts it when
                        // it stores the value.
                        _datarow[li] = 0;
                        break;
                    case "system.datetime":
                        _datarow[li] = System.DBNull.Value;
                        break;
                    case "system.decimal":
                        _datarow[li] = 0.0;
                        break;
                    case "system.byte[]":
                        _datarow[li] = System.DBNull.Value;
                        break;
                    case "system.int32":
                        _datarow[li] = 0;
                        break;
                    case "system.string":
                        _datarow[li] = "";
                        break;
                    case "system.guid":
                        // A Guid column gets the all-zero value as text for DataColumn to convert.
                        _datarow[li] = "{00000000-0000-0000-0000-000000000000}";
                        break;
                    case "system.int16":
                        _datarow[li] = 0;
                        break;
                    case "system.byte" :
                        _datarow[li] = 0.0;
                        break;
                    case "system.double" :
                        _datarow[li] = 0.0;
                        break;
                    default:
                        _datarow[li] = "";
                        break;

                }
                }

               
                return _datarow;
            }
            catch (Exception _e)
            {
                LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:InitRecord: " + _e.Message);
                return _datarow;
            }
            
        }


        /// <summary>
        /// Clears alle binding in the controls thst is on the parent
        /// <para>ClearBindingInControl(this);</para>
        /// </summary>
        /// <param name="_panelToSearch"></param>
        /// <returns></returns>
        public static int ClearBindingInControl(Control _panelToSearch)
        {
            // Only direct child controls are cleared. Controls nested in panels or group boxes
            // keep their bindings. The return value is always 1.
            foreach (Control c in _panelToSearch.Controls)
            { 
                c.DataBindings.Clear();

            }
            return 1;

        }

        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest, string _indexSelectCol)
        {
            try
            {
                foreach (DataRow _row in _dtSource.Rows)
                {
                    int _rowno = _dtSource.Rows.IndexOf(_row);

                    // The key is compared as a quoted string in the Select filter. For example,
                    // key column "Id" with value 7 gives "Id='7'". Every destination row that
                    // matches is overwritten.
                    DataRow[] _FoundRows = _dtDest.Select(_indexSelectCol + "=" + "'" + _row[_indexSelectCol].ToString().Replace("'", "''") + "'");
                    foreach (DataRow _DestRow in _FoundRows)
                    {
                        int _rowdestno = _dtDest.Rows.IndexOf(_DestRow);

                        // The whole ItemArray is copied, so both tables must have the same column
                        // count and order.
                        _dtDest.Rows[_rowdestno].ItemArray = _dtSource.Rows[_rowno].ItemArray;

                    }

                }
                // AcceptChanges leaves the destination with no pending changes, so the overwritten
                // rows are not seen as edits by later saves.
                _dtDest.AcceptChanges();
                return true;

            }
            catch (Exception _e)
            { 
                LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DataTableMergeRows: " + _e.Message);
                return false; 
            }

        }


        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest)
        {
            try
            {
                foreach (DataRow _row in _dtSource.Rows)
                {
                    // ImportRow keeps values and row state. A duplicate primary key throws, and
                    // the rows imported so far stay.
                    _dtDest.ImportRow(_row);
                }
                // Accepting here also turns imported Added rows into Unchanged.
                _dtDest.AcceptChanges();
                return true;
            }
            catch (Exception _e)
            {
                LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DataTableMergeRows: " + _e.Message);
                return false;
            }
        }

        /// <summary>
        /// return i  : 1 := OK;
        ///          : 0 := Fejl;
        ///          : 3 := Cancel unchanged record;
        ///          : 4 := Cancel new record removed;
        /// </summary>
        /// <param name="_toDo"></param>
        /// <param name="_bs"></param>
        /// <param name="_ds"></param>
        /// <param name="_tableName"></param>
        /// <param name="_fromFieldNo"></param>
        /// <param name="_isIdentity"></param>
        /// <param name="_whereField"></param>
        /// <returns></returns>
        /// <summary>
        /// For a table whose key is the identity column "id".
        /// </summary>
        public static int DoInsertUpdateCancel(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo)
        {
            return DoInsertUpdateCancel(_toDo, _bs, _ds, _tableName, _fromFieldNo, true, "id");
        }

        public static int DoInsertUpdateCancel(string _toDo, BindingSource _bs, DataSet _ds, string _tableName) { return DoInsertUpdateCancel(_toDo, _bs, _ds, _tableName, 1); }

        /// <summary>
        /// Writes into the current row the value of each control bound to it that the code or the
        /// user changed from the row's (a total, a text filled in from a type): .NET's EndEdit writes
        /// the bound controls changed since they were read, Mono's writes none. An empty control of
        /// an empty field (no text, unchecked), no chosen item, the zero of an empty number field, a
        /// value that the field's type cannot take and a field that another of its controls shows as
        /// the row holds it (Mono leaves the others as they were read) are left out.
        /// </summary>
        private static void WriteChangedBindings(BindingSource _bs)
        {
            DataRowView view = _bs.Current as DataRowView;
            if (view == null) return;
            var changed = new System.Collections.Generic.List<Binding>();
            var shownAsHeld = new System.Collections.Generic.HashSet<string>();
            foreach (Binding b in _bs.CurrencyManager.Bindings)
            {
                string field = b.BindingMemberInfo.BindingField;
                if (!b.IsBinding || !view.Row.Table.Columns.Contains(field)) continue;
                object shown = System.ComponentModel.TypeDescriptor.GetProperties(b.Control).Find(b.PropertyName, true)?.GetValue(b.Control);
                if (shown == null || shown is DBNull || (view[field] is DBNull && ("".Equals(shown) || false.Equals(shown))) || (b.PropertyName == "SelectedIndex" && (-1).Equals(shown))) continue;
                Type type = view.Row.Table.Columns[field].DataType;
                object value, held = view[field];
                try { value = Convert.ChangeType(shown, type, System.Globalization.CultureInfo.CurrentCulture); }
                catch (Exception) { continue; }
                // A date shown as text without its time (or seconds) is the row's date.
                if (held is DBNull ? !(type.IsValueType && value.Equals(Activator.CreateInstance(type)))
                    : !value.Equals(held) && !(held is DateTime && shown is string && Convert.ToString(held).StartsWith((string)shown)))
                    changed.Add(b);
                else
                    shownAsHeld.Add(field);
            }
            foreach (Binding b in changed)
                if (!shownAsHeld.Contains(b.BindingMemberInfo.BindingField)) b.WriteValue();
        }

        public static int DoInsertUpdateCancel(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo, bool _isIdentity, string _whereField)
        {
            int _retVal = 0;

            // EndEdit must run first. Until it does, edits in bound controls are not in the
            // DataRow and HasChanges would not see them.
            WriteChangedBindings(_bs);
            _bs.EndEdit();


            // The comparison ignores case, so "Cancel", "CANCEL" and "cancel" act alike. Any other
            // command returns 0 without touching the DataSet. EndEdit above has still pushed the
            // bound control values into the row by then.
            if (_toDo.ToLower() == "cancel")
            {
                // Modified is checked before Added. If both kinds of change exist, RejectChanges
                // undoes all of them and the result is 3, not 4.
                if (_ds.HasChanges(DataRowState.Modified))
                {
                    _ds.RejectChanges();
                    _retVal = 3;

                }
                else if (_ds.HasChanges(DataRowState.Added))
                {
                    // RejectChanges removes rows that were only added, so 4 tells the caller the
                    // new record is gone from the table.
                    _ds.RejectChanges();
                    _retVal = 4;


                }
                // Under Mono the bound controls do not read the row again when RejectChanges puts it
                // back (under .NET they do): the reset has them show the stored values.
                _bs.ResetBindings(false);



            }

            else if (_toDo.ToLower() == "save")
            {

                if (_ds.HasChanges(DataRowState.Added))
                {
                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    // The row index is taken before AcceptChanges so it still points at the row
                    // being saved. AcceptChanges turns the Added row into Unchanged, so the
                    // DataSet no longer reports pending changes whatever the database call
                    // returns. DoInsert reads the row by this index.
                    _ds.AcceptChanges();
                    // A return of 0 means the insert failed. The local row has already been
                    // accepted and stays in the table.
                    _retVal = DoInsert(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity);

                    if (_isIdentity)
                    {
                        // With an identity key, DoInsert returns the new key value instead of 1,
                        // and it is copied into the where-field column. The second AcceptChanges
                        // keeps that assignment from leaving the row marked Modified.
                        _ds.Tables[_tableName].Rows[_rowno][_whereField] = _retVal;
                        _ds.AcceptChanges();
                    }

                }
                else if (_ds.HasChanges(DataRowState.Modified))
                {

                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    // The row is accepted before the UPDATE runs, so a failed update (return 0)
                    // leaves no pending change that could be rejected later.
                    _ds.AcceptChanges();

                    _retVal = DoUpdate(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _whereField);

                }
                else
                {
                    // Save with nothing changed reports 3, the same code as cancelling an
                    // unchanged record.
                    _retVal = 3;
                }
            }


            return _retVal;
        }

        /// <summary>
        /// return i  : 1 := OK;
        ///          : 0 := Fejl;
        ///          : 3 := Cancel unchanged record;
        ///          : 4 := Cancel new record removed;
        /// </summary>
        /// <param name="_toDo"></param>
        /// <param name="_bs"></param>
        /// <param name="_ds"></param>
        /// <param name="_tableName"></param>
        /// <param name="_fromFieldNo"></param>
        /// <param name="_isIdentity"></param>
        /// <param name="_whereField"></param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns></returns>
        public static int DoInsertUpdateCancel(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo, bool _isIdentity, string _whereField, string _databaseParmName)
        {
            int _retVal = 0;

            WriteChangedBindings(_bs);
            _bs.EndEdit();


            if (_toDo.ToLower() == "cancel")
            {
                if (_ds.HasChanges(DataRowState.Modified))
                {
                    _ds.RejectChanges();
                    _retVal = 3;

                }
                else if (_ds.HasChanges(DataRowState.Added))
                {
                    _ds.RejectChanges();
                    _retVal = 4;


                }
                _bs.ResetBindings(false);



            }

            else if (_toDo.ToLower() == "save")
            {

                if (_ds.HasChanges(DataRowState.Added))
                {
                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();
                    _retVal = DoInsert(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _databaseParmName);

                    if (_isIdentity)
                    {
                        _ds.Tables[_tableName].Rows[_rowno][_whereField] = _retVal;
                    }
                    // In this overload AcceptChanges runs whether or not an identity value was
                    // written back.
                    _ds.AcceptChanges();

                }
                else if (_ds.HasChanges(DataRowState.Modified))
                {

                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();

                    _retVal = DoUpdate(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _whereField, _databaseParmName);

                }
                else
                {
                    _retVal = 3;
                }
            }


            return _retVal;
        }



        /// <summary>
        /// DO Insert Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  _PcTable.Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row;  </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoInsert(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity)
        {

            int _retVal = 0;

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();


            if (_isIdentity)
            {
                // With an identity key, column 0 holds the identity and must not be inserted. For
                // example, a start of 0 becomes 1, so the INSERT lists columns 1 onward. Any start
                // above 0 is kept as given.
                _fromFieldNo = (_fromFieldNo == 0) ? 1 : _fromFieldNo;
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                // Add Transact-SQL to retrieve the identity value and place it into our variable:
                _cmdstringBuilder.Append(";\n");
                // The batch ends with SELECT @NewID, so ExecuteScalar below receives the new
                // identity as its single value. The @NewID declaration and the matching
                // transaction start are in the text returned by StringBuild.
                _cmdstringBuilder.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
                // Commit the transaction since we have finished:
                 _cmdstringBuilder.Append("COMMIT\n");
                // Return new ID:
                 _cmdstringBuilder.Append("SELECT @NewID;\n");

                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }
            else if (!_isIdentity)
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }

            // Each call opens and closes its own connection from the default connection string, so
            // this insert cannot join a caller's transaction.
            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString("")))
            {
                try
                {

                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;

                    if (_isIdentity)
                    {
                        // In the identity case the return value is the new key, not 1. Callers
                        // must treat any nonzero value as success.
                        _retVal = (int)_cmdToDb.ExecuteScalar();

                        try
                        {

                            if (_isIdentity)
                            {
                                // The new key is written into column 0 of the local row and
                                // accepted. Any error here is swallowed, so the key is still
                                // returned to the caller.
                                _dtToDB.Rows[_noRow][0] = _retVal;
                                _dtToDB.AcceptChanges();
                            }
                        }
                        catch
                        { 
                        
                        }
                    }
                    else if (!_isIdentity)
                    {
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                }
                catch (SqlException ex)
                {

                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsert: " + ex.Message);
                    // The log records the command text. Parameter values are not written out.
                    LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText + " " + _cmdToDb.Parameters);
                    _retVal = 0;
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("DoInsert: Error i oprettelse af tables " + ex.Message);
                    }
                }
                finally
                {
                    // The command is disposed in finally on both success and failure. The using
                    // block closes the connection.
                    _cmdToDb.Dispose();
                }

            }
            return _retVal;


        }


        /// <summary>
        /// DO Insert Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  .Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row;  </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 2</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoInsert(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _databaseParmName)
        {

            int _retVal = 0;

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();


            if (_isIdentity)
            {
                _fromFieldNo = (_fromFieldNo == 0) ? 1 : _fromFieldNo;
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                // Add Transact-SQL to retrieve the identity value and place it into our variable:
                _cmdstringBuilder.Append(";\n");
                _cmdstringBuilder.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
                // Commit the transaction since we have finished:
                _cmdstringBuilder.Append("COMMIT\n");
                // Return new ID:
                _cmdstringBuilder.Append("SELECT @NewID;\n");

                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }
            else if (!_isIdentity)
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }

            // The same as the default-database insert, except the connection string is looked up
            // by _databaseParmName.
            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString(_databaseParmName)))
            {
                try
                {

                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;

                    if (_isIdentity)
                    {
                        _retVal = (int)_cmdToDb.ExecuteScalar();

                        try
                        {

                            if (_isIdentity)
                            {
                                _dtToDB.Rows[_noRow][0] = _retVal;
                                _dtToDB.AcceptChanges();
                            }
                        }
                        catch
                        { 
                        
                        }
                    }
                    else if (!_isIdentity)
                    {
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertWithParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i oprettelse af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }

            }
            return _retVal;


        }


        /// <summary>
        /// Inserts row _noRow (the first row when none is given) with all its columns. A key
        /// column of int type is taken as an identity and left to the database; a text key (the
        /// POS tables' guid Id) is written with the row.
        /// </summary>
        public static int DoInsert(DataTable _dtToDB, int _noRow = 0)
        {
            bool _isIdentity = _dtToDB.Columns[0].DataType == typeof(int) || _dtToDB.Columns[0].AutoIncrement;
            return DoInsert(_dtToDB, _noRow, _isIdentity ? 1 : 0, _isIdentity);
        }

        /// <summary>
        /// The named-argument forms (ShowException, UpdateField, sqlConnection, sqlTrans) of
        /// DoInsert, DoInsertTA, DoUpdate and DoUpdateTA; errors are shown and logged as there.
        /// </summary>
        public static int DoInsert(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity = true, bool ShowException = true)
        {
            return DoInsert(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
        }

        public static int DoInsertTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool showException, SqlConnection sqlConnection, SqlTransaction sqlTrans, bool _isIdentity = true)
        {
            return DoInsertTA(_dtToDB, _noRow, _fromFieldNo, _isIdentity, sqlConnection, sqlTrans);
        }

        public static int DoUpdate(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool ShowException, string UpdateField, bool _isIdentity = true)
        {
            return DoUpdate(_dtToDB, _noRow, _fromFieldNo, _isIdentity, UpdateField);
        }

        public static int DoUpdateTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool ShowException, string UpdateField, SqlConnection sqlConnection, SqlTransaction sqlTrans, bool _isIdentity = true)
        {
            return DoUpdateTA(_dtToDB, _noRow, _fromFieldNo, _isIdentity, UpdateField, sqlConnection, sqlTrans);
        }

        /// <summary>
        /// DO Update one DataRow in database on an open connection, keyed on UpdateField.
        /// </summary>
        public static int DoUpdate_DataRow(DataRow _row, int _fromFieldNo, bool ShowException, string UpdateField, SqlConnection sqlConnection)
        {
            return DoUpdateTA(_row.Table, _row.Table.Rows.IndexOf(_row), _fromFieldNo, ShowException, UpdateField, sqlConnection, null);
        }

        /// <summary>
        /// DO Update Record in database, keyed on the table's first column (the id before
        /// _fromFieldNo).
        /// </summary>
        public static int DoUpdate(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity)
        {
            return DoUpdate(_dtToDB, _noRow, _fromFieldNo, _isIdentity, _dtToDB.Columns[0].ColumnName);
        }

        /// <summary>
        /// DO Update Record in database, keyed on the identity in the table's first column.
        /// </summary>
        public static int DoUpdate(DataTable _dtToDB, int _noRow)
        {
            return DoUpdate(_dtToDB, _noRow, 1, true);
        }

        /// <summary>
        /// DO Update Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  .Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row;  </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoUpdate(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _whereField)
        {
            int _retVal = 0;

            // _whereField may name several key columns separated by '|'. For example,
            // "RecordID|LineNo" gives WHERE [RecordID]=@WhereParm0 AND [LineNo]=@WhereParm1. Each
            // parameter takes its value from the same columns of the row at _noRow.
            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            // Split always returns at least one element for a non-null string, so this test
            // rejects an empty or leading-'|' where-field. That case returns 0 without touching
            // the database.
            if (_split.Length != 0 && _split[0] != "")
            {
                // StringBuild's UPDATE text must end where a WHERE clause can follow directly,
                // because "WHERE" is appended with no leading space.
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "UPDATE", _fromFieldNo, _isIdentity);
                _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");

                if (_split.Length > 1)
                {
                    for (int li = 1; li <= (_split.Length - 1); li++)
                    {
                        // Blank segments are skipped both here and when parameters are added, so
                        // names keep their position index. For example, "A||B" produces
                        // @WhereParm0 and @WhereParm2.
                        if (_split[li].Trim() != string.Empty)
                            _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    }
                }

                // ParametreBuild supplies the SET values first. The where parameters are appended
                // after it, so their names must not clash with names it creates.
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
                // The key is read from the current row version. If a key column was edited, the
                // UPDATE targets the new value.
                _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    if (_split[li].Trim() != string.Empty)
                        _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }

                using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString("")))
                {
                    try
                    {
                        _connection.Open();
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _connection;
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                    catch (Exception _e)
                    {
                        _retVal = 0;
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdate: " + _e.Message);
                        LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                        if (!supresserrormessages)
                        {
                            MessageBox.Show("Error in update of table " + _e.Message);
                        }
                    }
                    finally
                    {
                        _cmdToDb.Dispose();
                    }
                }
            }
            else
            {
                // A missing where-field returns 0 and never runs an unrestricted UPDATE.
                _retVal = 0;
                if (!supresserrormessages)
                {
                    MessageBox.Show("Error in update of table (WHERE Field is missing!)");
                }
            }
            return _retVal;


        }


        /// <summary>
        /// DO Update Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  .Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row;  </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoUpdate(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _whereField, string _databaseParmName)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            if (_split.Length != 0 && _split[0] != "")
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "UPDATE", _fromFieldNo, _isIdentity);
                _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
                if (_split.Length > 1)
                {
                    // This overload does not skip blank segments. For example, "A|" adds AND
                    // []=@WhereParm1, and reading column "" from the row throws before the try.
                    for (int li = 1; li <= (_split.Length - 1); li++)
                    {
                        _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    }
                }
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
                // All parameters are added before the try. A wrong column name or row index
                // therefore throws to the caller instead of returning 0.
                for (int li = 0; li <= (_split.Length - 1); li++)
                {
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }

                using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString(_databaseParmName)))
                {
                    try
                    {
                        _connection.Open();
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _connection;
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                    catch (Exception _e)
                    {
                        _retVal = 0;
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateWithParam: " + _e.Message);
                        LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                        if (!supresserrormessages)
                        {
                            MessageBox.Show("Error in update of table " + _e.Message);
                        }
                    }
                    finally
                    {
                        _cmdToDb.Dispose();
                    }
                }
            }
            else
            {
                _retVal = 0;
                if (!supresserrormessages)
                {
                    MessageBox.Show("Error in update of table (WHERE Field is missing!)");
                }
            }
            return _retVal;


        }


        /// <summary>
        /// Function tha deletes record in database wit default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDelete(DataTable _dtToDB, int _noRow)
        {
            return DoDelete(_dtToDB, _noRow, "id");
        }

        public static int DoDelete(DataTable _dtToDB, int _noRow, string _whereField)
        {
            int _retVal = 0;

            // The same '|' key format as DoUpdate. Unlike DoUpdate, there is no check for an empty
            // first segment.
            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            // The table name comes from DataTable.TableName, so the local table must be named
            // exactly like the database table.
            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            // Parameter values are read outside the try. A missing column or a deleted row at
            // _noRow throws to the caller rather than returning 0.
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);

            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }

            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString("")))
            {
                try
                {
                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    // 1 means the statement ran, even if it matched no rows.
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDelete: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;

        }




        /// <summary>
        /// Function tha deletes record in database with databaseParmName as selection criteria
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParm(DataTable _dtToDB, int _noRow, string _whereField, string _databaseParmName)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);
            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }

            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString(_databaseParmName)))
            {
                try
                {

                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWithParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;

        }




        /// <summary>
        /// Function tha deletes record in database with default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDelete(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2)
        {
            int _retVal = 0;


            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            // The two-key form numbers its parameters from 1, unlike the split form, which starts
            // at 0.
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2");
            // Current values are used. For a row already marked Deleted, reading the current
            // version throws, so such rows need the Original-version overloads.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2]);


            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString("")))
            {
                try
                {
                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhere: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with _databaseParmName as database criteria
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParm(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _databaseParmName)
        {
            int _retVal = 0;


            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2");
            // The Original version is used, so the DELETE matches the key values as loaded, even
            // after a local edit or Delete() on the row. A row that was only added has no original
            // version, and reading it throws here.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2, DataRowVersion.Original]);

            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString(_databaseParmName)))
            {
                try
                {

                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhereParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField3">The name of the fiedl in the table of the used database containing the 3th Primary field number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDelete(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _whereField3)
        {
            int _retVal = 0;


            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2 AND [" + _whereField3 + "]=@WhereParm3");
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm3", _dtToDB.Rows[_noRow][_whereField3]);


            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString("")))
            {
                try
                {
                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;
                    
                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhere: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with _databaseParmName as database criteria
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField3">The name of the fiedl in the table of the used database containing the 3th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParm(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _whereField3, string _databaseParmName)
        {
            int _retVal = 0;


            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2 AND [" + _whereField3 + "]=@WhereParm3");
            // The three keys are read from the Original version, for the same reason as the
            // two-key DBParm delete.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm3", _dtToDB.Rows[_noRow][_whereField3, DataRowVersion.Original]);
            using (SqlConnection _connection = new SqlConnection(DatabaseAll.GetConnectionString(_databaseParmName)))
            {
                try
                {

                    _connection.Open();
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _connection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteDBParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
            }


            return _retVal;
        }


        #region WithOutCancel
        /// <summary>
        /// return i  : 1 := OK;
        ///          : 0 := Fejl;
        ///          : 3 := Cancel unchanged record;
        ///          : 4 := Cancel new record removed;
        /// </summary>
        /// <param name="_toDo">Command the programs that runs insert and update e.g "Save"</param> 
        /// <param name="_bs">Bindingsource of current table e.g _bsPOSSalgsAfdWork</param> 
        /// <param name="_ds">Name of current Dataset e.g _ACTWorkD</param>      
        /// <param name="_tableName">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_fromFieldNo">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_isIdentity">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_whereField">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_sqlConnection">Name of table to get values from e.g _dtToDB </param>

        /// <returns>Returns on success 1 or 3/4 if the user changes it mind from insert/update album otherwise 0</returns>
        public static int DoInsertUpdateCancel_WOC(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo, bool _isIdentity, string _whereField, SqlConnection _sqlConnection)
        {
            // This overload works like DoInsertUpdateCancel but runs on a connection the caller
            // already opened, and it leaves that connection open.
            int _retVal = 0;

            _bs.EndEdit();


            if (_toDo.ToLower() == "cancel")
            {
                if (_ds.HasChanges(DataRowState.Modified))
                {
                    _ds.RejectChanges();
                    _retVal = 3;

                }
                else if (_ds.HasChanges(DataRowState.Added))
                {
                    _ds.RejectChanges();
                    _retVal = 4;


                }



            }

            else if (_toDo.ToLower() == "save")
            {

                if (_ds.HasChanges(DataRowState.Added))
                {
                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();
                    // The caller owns _sqlConnection. DoInsert_WOC only uses it when its State is
                    // Open and never closes it.
                    _retVal = DoInsert_WOC(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _sqlConnection);

                    if (_isIdentity)
                    {
                        _ds.Tables[_tableName].Rows[_rowno][_whereField] = _retVal;
                    }
                    // AcceptChanges runs in both the identity and non-identity cases, so the
                    // written-back key leaves no pending change.
                    _ds.AcceptChanges();

                }
                else if (_ds.HasChanges(DataRowState.Modified))
                {

                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();

                    _retVal = DoUpdate_WOC(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _whereField, _sqlConnection);

                }
                else
                {
                    _retVal = 3;
                }
            }


            return _retVal;
        }

        /// <summary>
        /// DO Insert Record in database records is fetch from datatable
        /// INSERT and UPDATES with WIOUTH CONNECTION CLOSING
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current true row number yet in cappilal number e.g. Cnr"</param>
        /// <param name="_fromFieldNo">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_isIdentity">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_sqlConnection">Name of table to get values from e.g _dtToDB </param>
        /// <returns>Returns Identity value on success 1 otherwise 0</returns>
        public static int DoInsert_WOC(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, SqlConnection _sqlConnection)
        {

            int _retVal = 0;
           
            // There is no finally here, so this command is not disposed. Only the connection stays
            // with the caller.
            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();


            if (_isIdentity)
            {
                _fromFieldNo = (_fromFieldNo == 0) ? 1 : _fromFieldNo;
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                // Add Transact-SQL to retrieve the identity value and place it into our variable:
                _cmdstringBuilder.Append(";\n");
                _cmdstringBuilder.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
                // Commit the transaction since we have finished:
                _cmdstringBuilder.Append("COMMIT\n");
                // Return new ID:
                _cmdstringBuilder.Append("SELECT @NewID;\n");

                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }
            else if (!_isIdentity)
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }


                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _sqlConnection;

                        if (_isIdentity)
                        {
                            // As in DoInsert, the batch's final SELECT @NewID gives the identity
                            // returned here.
                            _retVal = (int)_cmdToDb.ExecuteScalar();

                            try
                            {
                            
                                if (_isIdentity)
                                {
                                    // The local key column is updated and accepted. A failure is
                                    // ignored so the identity still reaches the caller.
                                    _dtToDB.Rows[_noRow][0] = _retVal;
                                    _dtToDB.AcceptChanges();
                                }
                            }
                            catch
                            { 
                            
                            }
                        }
                        else if (!_isIdentity)
                        {
                            _cmdToDb.ExecuteNonQuery();
                            _retVal = 1;

                        }
                    }
                    else
                    {
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }
                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertWithParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i oprettelse af tables " + _e.Message);
                    }
                }
               
            return _retVal;


        }

        /// <summary>
        /// DO Update Record in database records is fetch from datatable
        /// INSERT and UPDATES with WIOUTH CONNECTION CLOSING
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current true row number yet in cappilal number e.g. Cnr"</param>
        /// <param name="_fromFieldNo">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_isIdentity">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_sqlConnection">Name of table to get values from e.g _dtToDB </param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoUpdate_WOC(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _whereField, SqlConnection _sqlConnection)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            if (_split.Length != 0 && _split[0] != "")
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "UPDATE", _fromFieldNo, _isIdentity);
                _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
                if (_split.Length > 1)
                {
                    for (int li = 1; li <= (_split.Length - 1); li++)
                    {
                        _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    }
                }
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
                for (int li = 0; li <= (_split.Length - 1); li++)
                {
                    // Where parameters are numbered from 0 and match the @WhereParmN text built
                    // above one for one. This overload has no blank-segment filtering.
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }

             
                    try
                    {
                        //IF Connected
                        if (_sqlConnection.State.ToString() == "Open")
                        {
                            _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                            _cmdToDb.Connection = _sqlConnection;
                            _cmdToDb.ExecuteNonQuery();
                            _retVal = 1;
                        }
                        else
                        {
                            LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: SQLconnection not open!");
                            LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                            _retVal = 0;
                        }

                    }
                    catch (Exception _e)
                    {
                        _retVal = 0;
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: " + _e.Message);
                        LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                        if (!supresserrormessages)
                        {
                            MessageBox.Show("Error in update of table " + _e.Message);
                        }
                    }
                
            }
            else
            {
                _retVal = 0;
                if (!supresserrormessages)
                {
                    MessageBox.Show("Error in update of table (WHERE Field is missing!)");
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Function tha deletes record in database wit default database
        /// INSERT and UPDATES with WIOUTH CONNECTION CLOSING
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number</param>
        /// <param name="_whereField">The name of the fiedl in the table of the used database containing the Primary field number followed by 1,2 or 3 underscore in fielname e.g. F_F_Bpid.</param>
        /// <param name="_sqlConnection">Name of table to get values from e.g _dtToDB </param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDelete_WOC(DataTable _dtToDB, int _noRow, string _whereField, SqlConnection _sqlConnection)
        {
            int _retVal = 0;

            // The same '|' key format as DoDelete, executed on the caller's open connection.
            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);

            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }


                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _sqlConnection;
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;
                    }
                    else
                    {
                        // The not-open branch logs with the DoUpdateTA tag even though this is a
                        // delete.
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDelete: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
                finally
                {
                    _cmdToDb.Dispose();
                }
           

            return _retVal;

        }


        #endregion 


        #region Transaktion

        /// <summary>
        /// INSERT and UPDATES with SQLtransaktion
        /// </summary>
        /// <param name="_toDo"></param>
        /// <param name="_bs"></param>
        /// <param name="_ds"></param>
        /// <param name="_tableName"></param>
        /// <param name="_fromFieldNo"></param>
        /// <param name="_isIdentity"></param>
        /// <param name="_whereField"></param>
        /// <param name="_sqlConnection"></param>
        /// <param name="_sqlTransaction"></param>
        /// <returns></returns>
        public static int DoInsertUpdateCancelTA(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo, bool _isIdentity, string _whereField, SqlConnection _sqlConnection, SqlTransaction _sqlTransaction)
        {
            // The transaction form passes _sqlTransaction to the insert and update. Commit and
            // rollback stay with the caller.
            int _retVal = 0;
            _bs.EndEdit();


            if (_toDo.ToLower() == "cancel")
            {
                if (_ds.HasChanges(DataRowState.Modified))
                {
                    _ds.RejectChanges();
                    _retVal = 3;

                }
                else if (_ds.HasChanges(DataRowState.Added))
                {
                    _ds.RejectChanges();
                    _retVal = 4;


                }



            }

            else if (_toDo.ToLower() == "save")
            {

                if (_ds.HasChanges(DataRowState.Added))
                {
                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();
                    // DoInsertTA with a transaction returns 1 on success in both the identity and
                    // non-identity cases. The value written into _whereField below is that return
                    // code.
                    _retVal = DoInsertTA(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _sqlConnection, _sqlTransaction);

                    if (_isIdentity)
                    {
                        _ds.Tables[_tableName].Rows[_rowno][_whereField] = _retVal;
                        // In this overload AcceptChanges runs only in the identity case. Otherwise
                        // the earlier AcceptChanges already cleared the state.
                        _ds.AcceptChanges();
                    }

                }
                else if (_ds.HasChanges(DataRowState.Modified))
                {

                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();

                    _retVal = DoUpdateTA(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _whereField, _sqlConnection, _sqlTransaction);

                }
                else
                    _retVal = 3;
            }


            return _retVal;
        }


        /// <summary>
        /// INSERT and UPDATES with SQLtransaktion
        /// </summary>
        /// <param name="_toDo"></param>
        /// <param name="_bs"></param>
        /// <param name="_ds"></param>
        /// <param name="_tableName"></param>
        /// <param name="_fromFieldNo"></param>
        /// <param name="_isIdentity"></param>
        /// <param name="_whereField"></param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <param name="_sqlConnection"></param>      
        /// <returns></returns>
        public static int DoInsertUpdateCancelTA(string _toDo, BindingSource _bs, DataSet _ds, string _tableName, int _fromFieldNo, bool _isIdentity, string _whereField, string _databaseParmName, SqlConnection _sqlConnection)
        {
            // This overload takes _databaseParmName but runs on the given open connection without
            // a transaction. The name is only passed through.
            int _retVal = 0;

            _bs.EndEdit();

            if (_toDo.ToLower() == "cancel")
            {
                if (_ds.HasChanges(DataRowState.Modified))
                {
                    _ds.RejectChanges();
                    _retVal = 3;

                }
                else if (_ds.HasChanges(DataRowState.Added))
                {
                    _ds.RejectChanges();
                    _retVal = 4;


                }
            }
            else if (_toDo.ToLower() == "save")
            {
                if (_ds.HasChanges(DataRowState.Added))
                {
                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();
                    // This call reaches the DoInsertTA overload that uses StringBuild and
                    // ExecuteScalar, so with an identity key it returns the new id.
                    _retVal = DoInsertTA(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _databaseParmName, _sqlConnection);

                    if (_isIdentity)
                    {
                        _ds.Tables[_tableName].Rows[_rowno][_whereField] = _retVal;
                    }
                    _ds.AcceptChanges();

                }
                else if (_ds.HasChanges(DataRowState.Modified))
                {

                    DataRow _row = ((DataRowView)_bs.Current).Row;
                    int _rowno = _ds.Tables[_tableName].Rows.IndexOf(_row);
                    _ds.AcceptChanges();

                    _retVal = DoUpdateTA(_ds.Tables[_tableName], _rowno, _fromFieldNo, _isIdentity, _whereField, _databaseParmName, _sqlConnection);

                }
                else
                    _retVal = 3;
            }


            return _retVal;
        }

        
        /// <summary>
        /// DO Insert Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  _PcTable.Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row;  </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoInsertTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, SqlConnection _sqlConnection, SqlTransaction _sqlTransaction)
        {

            int _retVal = 0;

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();


            if (_isIdentity)
            {
                _fromFieldNo = (_fromFieldNo == 0) ? 1 : _fromFieldNo;
                // The without-transaction text is used because the statement runs inside the
                // caller's transaction. No identity SELECT is appended, so no new key is read
                // back.
                _cmdstringBuilder = DatabaseAll.StringBuildWitOutTRANSACTION(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
            }
            else if (!_isIdentity)
            {
                _cmdstringBuilder = DatabaseAll.StringBuildWitOutTRANSACTION(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
            }

     
                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {

                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _sqlConnection;
                        // SqlClient requires a command on a connection with a pending local
                        // transaction to carry that transaction; without it ExecuteNonQuery
                        // throws.
                        _cmdToDb.Transaction = _sqlTransaction;

                        if (_isIdentity)
                        {
                            _cmdToDb.ExecuteNonQuery();
                            _retVal = 1;
                        }
                        else if (!_isIdentity)
                        {
                            _cmdToDb.ExecuteNonQuery();
                            _retVal = 1;
                        }

                    }
                    else
                    {
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }

                }
                catch (SqlException _sqlError)
                {
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertTA: " + _sqlError.Message);
                    LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                    _retVal = 0;
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("DoInsert: Error i oprettelse af tables " + _sqlError.Message);
                    }
                }
           

            return _retVal;


        }

        
        /// <summary>
        /// DO Insert Record in database records is fetch from datatable
        /// </summary>        
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  _PcTable.Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row; </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success Identity or 1 otherwise 0</returns>
        public static int DoInsertTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _databaseParmName, SqlConnection _sqlConnection)
        {

            int _retVal = 0;

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();


            if (_isIdentity)
            {
                _fromFieldNo = (_fromFieldNo == 0) ? 1 : _fromFieldNo;
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                // Add Transact-SQL to retrieve the identity value and place it into our variable:
                _cmdstringBuilder.Append(";\n");
                _cmdstringBuilder.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
                // Commit the transaction since we have finished:
                _cmdstringBuilder.Append("COMMIT\n");
                // Return new ID:
                _cmdstringBuilder.Append("SELECT @NewID;\n");

                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }
            else if (!_isIdentity)
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "INSERT", _fromFieldNo, _isIdentity);
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);

            }

          
                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {

                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        // No Transaction is set on this command, so it runs outside any
                        // transaction open on the connection.
                        _cmdToDb.Connection = _sqlConnection;

                        if (_isIdentity)
                        {
                            // The new identity from the batch's final SELECT is returned. Unlike
                            // DoInsert, it is not written back into the local row.
                            _retVal = (int)_cmdToDb.ExecuteScalar();

                        }
                        else if (!_isIdentity)
                        {
                            _cmdToDb.ExecuteNonQuery();
                            _retVal = 1;

                        }

                    }
                    else
                    {
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoInsertWithParam: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i oprettelse af tables " + _e.Message);
                    }
                }
                
            
            return _retVal;


        }

        
        /// <summary>
        /// DO Update Record in database records is fetch from datatable
        /// </summary>
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  _PcTable.Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row; </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>        
        /// <param name="_sqlConnection">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoUpdateTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _whereField, SqlConnection _sqlConnection, SqlTransaction _sqlTransaction)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            if (_split.Length != 0 && _split[0] != "")
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "UPDATE", _fromFieldNo, _isIdentity);
                _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
                if (_split.Length > 1)
                {
                    for (int li = 1; li <= (_split.Length - 1); li++)
                    {
                        if (_split[li].Trim() != string.Empty)
                            _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    }
                }
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
                // Blank key segments are skipped in both the text and the parameters, as in the
                // default-database DoUpdate.
                _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    if (_split[li].Trim() != string.Empty)
                        _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }

                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        // The command is enlisted in the caller's transaction before it runs, so
                        // the caller's rollback undoes it.
                        _cmdToDb.Transaction = _sqlTransaction;
                        _cmdToDb.Connection = _sqlConnection;
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                    else
                    {
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdate: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error in update of table " + _e.Message);
                    }
                }
            }
            else
            {
                _retVal = 0;
                if (!supresserrormessages)
                {
                    MessageBox.Show("Error in update of table (WHERE Field is missing!)");
                }
            }
            return _retVal;


        }

     
        /// <summary>
        /// DO Update Record in database records is fetch from datatable
        /// </summary>        
        /// <param name="_dtToDB">Name of the table to fetch data from e.g. _ds.Tables[_TableName]</param>
        /// <param name="_noRow">Row number in the record table (the current row)  e.g  _PcTable.Rows.IndexOf(_currow)  _currow := ((DataRowView)_bs.Current).Row; </param>
        /// <param name="_fromFieldNo">Number of the first field taged as Field in Access table design view e.g First field should be taged with Field = 0</param>
        /// <param name="_isIdentity">is this a identity field ?  e.g. true/false</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoUpdateTA(DataTable _dtToDB, int _noRow, int _fromFieldNo, bool _isIdentity, string _whereField, string _databaseParmName, SqlConnection _sqlConnection)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            if (_split.Length != 0 && _split[0] != "")
            {
                _cmdstringBuilder = DatabaseAll.StringBuild(_dtToDB, "UPDATE", _fromFieldNo, _isIdentity);
                _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
                if (_split.Length > 1)
                {
                    for (int li = 1; li <= (_split.Length - 1); li++)
                    {
                        _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    }
                }
                _cmdToDb = DatabaseAll.ParametreBuild(_dtToDB, _noRow, _fromFieldNo, _isIdentity);
                // No blank-segment filtering. Every '|' segment must be an existing column name.
                for (int li = 0; li <= (_split.Length - 1); li++)
                {
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }

                try
                {
                    //IF Connected
                    if (_sqlConnection.State.ToString() == "Open")
                    {
                        _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                        _cmdToDb.Connection = _sqlConnection;
                        // No transaction is assigned. If the connection has one pending, SqlClient
                        // rejects this command.
                        _cmdToDb.ExecuteNonQuery();
                        _retVal = 1;

                    }
                    else
                    {
                        LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: SQLconnection not open!");
                        LogFiles.WriteErrorLog("Cmdstring : " + _cmdToDb.CommandText);
                        _retVal = 0;
                    }

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoUpdateTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error in update of table " + _e.Message);
                    }
                }
            }
            else
            {
                _retVal = 0;
                if (!supresserrormessages)
                {
                    MessageBox.Show("Error in update of table (WHERE Field is missing!)");
                }
            }
            return _retVal;
        }

      
        /// <summary>
        /// Function tha deletes record in database wit default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteTA(DataTable _dtToDB, int _noRow, string _whereField, SqlConnection _sqlConnection)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);

            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }


                try
                {
                    // No State check and no transaction. A closed connection raises an exception,
                    // which is caught and returns 0.
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
           

            return _retVal;

        }

       
        /// <summary>
        /// Function tha deletes record in database wit default database
        /// </summary> 
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_sqlTransaction">Name SQLtransaction started outside program</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteTA(DataTable _dtToDB, int _noRow, string _whereField, SqlConnection _sqlConnection, SqlTransaction _sqlTransaction)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);

            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }


                try
                {
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    // The delete joins the caller's transaction, and nothing is committed here.
                    _cmdToDb.Transaction = _sqlTransaction;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
          
            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with _databaseParmName as database criteria
        /// </summary>        
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField">The name of the field in database containing the uniqe record number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParmTA(DataTable _dtToDB, int _noRow, string _whereField, string _databaseParmName, SqlConnection _sqlConnection)
        {
            int _retVal = 0;

            string[] _split = _whereField.Split('|');

            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _split[0] + "]=@WhereParm0");
            // _databaseParmName is not used to choose a connection. The statement runs on
            // _sqlConnection.
            _cmdToDb.Parameters.AddWithValue("@WhereParm0", _dtToDB.Rows[_noRow][_split[0]]);
            if (_split.Length > 1)
            {
                for (int li = 1; li <= (_split.Length - 1); li++)
                {
                    _cmdstringBuilder.Append(" AND [" + _split[li] + "]=@WhereParm" + li);
                    _cmdToDb.Parameters.AddWithValue("@WhereParm" + li, _dtToDB.Rows[_noRow][_split[li]]);
                }
            }

        
                try
                {

                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWithParamTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }


            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number </param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteTA(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, SqlConnection _sqlConnection)
        {
            int _retVal = 0;
     
            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2");
            // Current row values are used, so a row already marked Deleted cannot be passed here.
            // Use the Original-version overload.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2]);

         
                try
                {
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhereTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
            

            return _retVal;

        }

    
        /// <summary>
        /// Function tha deletes record in database with _databaseParmName as database criteria
        /// </summary>        
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParmTA(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _databaseParmName, SqlConnection _sqlConnection)
        {
            int _retVal = 0;
       
            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2");
            // Original values allow deleting a row the caller has already marked Deleted locally.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2, DataRowVersion.Original]);

          
                try
                {

                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhereParamTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }


            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with default database
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number </param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField3">The name of the fiedl in the table of the used database containing the 3th Primary field number e.g. RecordID, F_Bpid</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteTA(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _whereField3, SqlConnection _sqlConnection)
        {
            int _retVal = 0;
          
            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2 AND [" + _whereField3 + "]=@WhereParm3");
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm3", _dtToDB.Rows[_noRow][_whereField3]);

           
                try
                {
                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteWhereTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }
            

            return _retVal;

        }


        /// <summary>
        /// Function tha deletes record in database with _databaseParmName as database criteria
        /// </summary>
        /// <param name="_dtToDB">Name of table to get values from e.g _dtToDB </param>
        /// <param name="_noRow">Current row number or original row noRow.IndexOf(_row,DataRowVersion.Original).ToString()</param>
        /// <param name="_whereField1">The name of the fiedl in the table of the used database containing the Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField2">The name of the fiedl in the table of the used database containing the 2th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_whereField3">The name of the fiedl in the table of the used database containing the 3th Primary field number e.g. RecordID, F_Bpid</param>
        /// <param name="_databaseParmName">Name of databaseparmeter of database to be used</param>
        /// <returns>Returns on success 1 otherwise 0</returns>
        public static int DoDeleteDBParmTA(DataTable _dtToDB, int _noRow, string _whereField1, string _whereField2, string _whereField3, string _databaseParmName, SqlConnection _sqlConnection)
        {
            int _retVal = 0;
          
            SqlCommand _cmdToDb = new SqlCommand();
            StringBuilder _cmdstringBuilder = new StringBuilder();

            _cmdstringBuilder.Append("DELETE FROM [" + _dtToDB.TableName + "] ");
            _cmdstringBuilder.Append("WHERE [" + _whereField1 + "]=@WhereParm1 AND [" + _whereField2 + "]=@WhereParm2 AND [" + _whereField3 + "]=@WhereParm3");
            // Original values of all three keys identify the row as it was loaded.
            _cmdToDb.Parameters.AddWithValue("@WhereParm1", _dtToDB.Rows[_noRow][_whereField1, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm2", _dtToDB.Rows[_noRow][_whereField2, DataRowVersion.Original]);
            _cmdToDb.Parameters.AddWithValue("@WhereParm3", _dtToDB.Rows[_noRow][_whereField3, DataRowVersion.Original]);

            try
                {

                    _cmdToDb.CommandText = _cmdstringBuilder.ToString();
                    _cmdToDb.Connection = _sqlConnection;
                    _cmdToDb.ExecuteNonQuery();
                    _retVal = 1;

                }
                catch (Exception _e)
                {
                    _retVal = 0;
                    LogFiles.WriteErrorLog("ToolLib:DbFuncfionsAll:DoDeleteDBParamTA: " + _e.Message);
                    LogFiles.WriteErrorLog("CmdString: " + _cmdToDb.CommandText);
                    if (!supresserrormessages)
                    {
                        MessageBox.Show("Error i sletning af tables " + _e.Message);
                    }
                }


            return _retVal;
        }

        #endregion



    }
}
