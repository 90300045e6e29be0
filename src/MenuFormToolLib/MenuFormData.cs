/*
 * Reads and writes the ribbon layout of forms, kept as tab, group and tool rows in three tables
 * keyed by form name. The read methods create a MenuFormLib in a using block, return the table it
 * fills, and fall back to an empty DataTable when the query throws. The write methods open their
 * own connection per call from DatabaseAll.GetConnectionString(Menuglobals._database). The insert
 * and update methods build their SQL text and parameters from one row of a caller's DataTable
 * through DatabaseAll. On a database error each write shows a message box and returns 0 instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ToolLib;

namespace MenuFormToolLib
{
    public class MenuFormData
    {

        /// <summary>
        /// Returns every tab row of every form, in the order MenuFormLib queries them. Only the
        /// query sits inside the try, so an error while constructing MenuFormLib, which opens its
        /// connection, still reaches the caller.
        /// </summary>
        public static DataTable GetAllTabForm()
        {
            // This empty table is what the caller gets when the query throws, so callers see zero
            // rows rather than an exception.
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllTabForm();
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Same as the overload above but limited to one form; MenuFormLib replaces a null name
        /// with an empty string before querying.
        /// </summary>
        public static DataTable GetAllTabForm(string _thisForm)
        {
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllTabForm(_thisForm);
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Removes every tool row belonging to _FormName and returns the number of rows deleted.
        /// For example, a form with 5 tools gives 5. It returns 0 both when nothing matched and
        /// when the delete failed.
        /// </summary>
        public static int DeleteAllTools(string _FormName)
        {
            int result = 0;
            // This connection and the command are not in using blocks; the finally below closes
            // the connection and disposes the command.
            SqlConnection _conn = new SqlConnection();
            _conn.ConnectionString = DatabaseAll.GetConnectionString(Menuglobals._database);

            SqlCommand command = new SqlCommand("DELETE FROM ToolRibbonTool Where ToolRibbonTool_Form = @Formname  ");
            // The form name goes in as a parameter, so its text is never spliced into the SQL.
            SqlParameter par_Formname = command.Parameters.Add("@Formname", SqlDbType.VarChar);
            par_Formname.Direction = ParameterDirection.Input;
            par_Formname.Value = _FormName;

            try
            {
                _conn.Open();
                command.Connection = _conn;
                // ExecuteNonQuery returns the affected row count, which becomes the method's
                // result.
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = 0;
                System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTools " + ex.Message);
            }
            finally
            {
                // This runs even when Open failed; calling Close on a connection that never opened
                // does nothing.
                _conn.Close();
                command.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Same pattern as DeleteAllTools, applied to the tab table of _FormName; returns the rows
        /// deleted, or 0.
        /// </summary>
        public static int DeleteAllTabs(string _FormName)
        {
            int result = 0;
            SqlConnection _conn = new SqlConnection();
            _conn.ConnectionString = DatabaseAll.GetConnectionString(Menuglobals._database);

            SqlCommand command = new SqlCommand("DELETE FROM ToolRibbonTab Where ToolRibbonTab_Form = @Formname  ");
            SqlParameter par_Formname = command.Parameters.Add("@Formname", SqlDbType.VarChar);
            par_Formname.Direction = ParameterDirection.Input;
            par_Formname.Value = _FormName;

            try
            {
                _conn.Open();
                command.Connection = _conn;
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = 0;
                System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTools " + ex.Message);
            }
            finally
            {
                _conn.Close();
                command.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Same pattern as DeleteAllTools, applied to the group table of _FormName; returns the
        /// rows deleted, or 0.
        /// </summary>
        public static int DeleteAllGroups(string _FormName)
        {
            int result = 0;
            SqlConnection _conn = new SqlConnection();
            _conn.ConnectionString = DatabaseAll.GetConnectionString(Menuglobals._database);

            SqlCommand command = new SqlCommand("DELETE FROM ToolRibbonGroup Where ToolRibbonGroup_Form = @Formname  ");
            SqlParameter par_Formname = command.Parameters.Add("@Formname", SqlDbType.VarChar);
            par_Formname.Direction = ParameterDirection.Input;
            par_Formname.Value = _FormName;

            try
            {
                _conn.Open();
                command.Connection = _conn;
                result = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = 0;
                System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTools " + ex.Message);
            }
            finally
            {
                _conn.Close();
                command.Dispose();
            }
            return result;
        }


        #region RibbonTab SQL

        /// <summary>
        /// Inserts row _noRow of _dtToDB and returns the identity value the database generated for
        /// it, or 0 on failure. No table name is passed here, so the target table and columns come
        /// from _dtToDB through DatabaseAll.StringBuild.
        /// </summary>
        public static int RibbonTabInsert(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            // The builder created on the previous line is discarded and replaced by the one
            // StringBuild returns.
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "INSERT", 1, true);
            sqlBuild.Append(";\n");
            // SCOPE_IDENTITY yields the identity created by the INSERT in this same batch, so
            // inserts made by other sessions at the same moment cannot change it.
            sqlBuild.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
            sqlBuild.Append("COMMIT\n");
            // This final SELECT puts @NewID in the first column of the first row, which is what
            // ExecuteScalar reads.
            sqlBuild.Append("SELECT @NewID;\n");

            // Builds the command carrying the row's values as parameters. It replaces the empty
            // command above, and it runs outside the try, so its errors reach the caller.
            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, true);

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    // The cast succeeds only if the scalar is a boxed int; any other type or a
                    // null throws, is caught below, and yields 0.
                    result = (int)command.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i oprettelse af RibbonTab " + ex.Message);
                }
                finally
                {
                    // Only the command is disposed here; the using block closes the connection.
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Writes row _noRow back to the database, matching on its ToolRibbonTab_ID. Returns 1 if
        /// the command ran without error, otherwise 0.
        /// </summary>
        public static int RibbonTabUpdate(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "UPDATE", 1, false);
            sqlBuild.Append("WHERE ToolRibbonTab_ID=@WhereID");

            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, false);
            // The ID is sent as text, so ID 7 goes as "7". An out-of-range _noRow throws here,
            // before the try, and the exception reaches the caller.
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonTab_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    // This is 1 whenever no exception occurs, even when no row had that ID.
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i opdatering af RibbonTab " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the tab whose ToolRibbonTab_ID matches row _noRow. Only the ID is needed, so no
        /// DatabaseAll builders are used. Returns 1 if no error occurred, otherwise 0.
        /// </summary>
        public static int RibbonTabDelete(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild.Append("DELETE FROM ToolRibbonTab");
            sqlBuild.Append(" WHERE ToolRibbonTab_ID=@WhereID");
            // Reading the row happens outside the try, so a bad row index throws to the caller
            // instead of producing a message box.
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonTab_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTab " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        #endregion


        #region RibbonGroup SQL

        /// <summary>
        /// Returns every group row of every form, or an empty table if the query throws.
        /// </summary>
        public static DataTable GetAllGroupForm()
        {
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllGroupForm();
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Returns one form's group rows, or an empty table if the query throws.
        /// </summary>
        public static DataTable GetAllGroupForm(string _thisForm)
        {
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllGroupForm(_thisForm);
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Works like RibbonTabInsert: it inserts row _noRow and returns its new identity value, or
        /// 0 on failure. The table written to is whatever StringBuild derives from _dtToDB.
        /// </summary>
        public static int RibbonGroupInsert(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "INSERT", 1, true);
            sqlBuild.Append(";\n");
            sqlBuild.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
            sqlBuild.Append("COMMIT\n");
            sqlBuild.Append("SELECT @NewID;\n");

            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, true);

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    // As with tabs, a scalar that is not a boxed int throws inside the try and
                    // leaves the result at 0.
                    result = (int)command.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i oprettelse af RibbonGroup " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Updates row _noRow matched by ToolRibbonGroup_ID. It returns 1 when the command runs
        /// without error, even if no row matched.
        /// </summary>
        public static int RibbonGroupUpdate(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "UPDATE", 1, false);
            sqlBuild.Append("WHERE ToolRibbonGroup_ID=@WhereID");

            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, false);
            // The group ID comes from the same row index as the values, so an ID column missing
            // from _dtToDB throws here, outside the try.
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonGroup_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i opdatering af RibbonTab " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the group whose ToolRibbonGroup_ID matches row _noRow; returns 1 if no error
        /// occurred, otherwise 0.
        /// </summary>
        public static int RibbonGroupDelete(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild.Append("DELETE FROM ToolRibbonGroup");
            sqlBuild.Append(" WHERE ToolRibbonGroup_ID=@WhereID");
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonGroup_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTab " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        #endregion

        #region RibbonTools SQL

        /// <summary>
        /// Returns every tool row of every form, or an empty table if the query throws.
        /// </summary>
        public static DataTable GetAllToolsForm()
        {
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllToolsForm();
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Returns one form's tool rows, or an empty table if the query throws.
        /// </summary>
        public static DataTable GetAllToolsForm(string _thisForm)
        {
            DataTable dt = new DataTable();
            using (MenuFormLib cbl = new MenuFormLib())
            {
                try
                {
                    dt = cbl.GetAllToolsForm(_thisForm);
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Works like RibbonTabInsert for a tool row: it returns the new identity value, or 0 when
        /// any step inside the try fails.
        /// </summary>
        public static int RibbonToolsInsert(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "INSERT", 1, true);
            sqlBuild.Append(";\n");
            sqlBuild.Append("SELECT @NewID = SCOPE_IDENTITY()\n");
            sqlBuild.Append("COMMIT\n");
            sqlBuild.Append("SELECT @NewID;\n");

            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, true);

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    result = (int)command.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i oprettelse af RibbonTool " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Updates row _noRow matched by ToolRibbonTool_ID. It returns 1 on an error-free run,
        /// whether or not a row matched.
        /// </summary>
        public static int RibbonToolsUpdate(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild = DatabaseAll.StringBuild(_dtToDB, "UPDATE", 1, false);
            sqlBuild.Append("WHERE ToolRibbonTool_ID=@WhereID");

            command = DatabaseAll.ParametreBuild(_dtToDB, _noRow, 1, false);
            // As in the other updates, the ID is sent as text and read outside the try.
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonTool_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i opdatering af RibbonTool " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the tool whose ToolRibbonTool_ID matches row _noRow. It returns 1 on an
        /// error-free run, otherwise 0 after a message box.
        /// </summary>
        public static int RibbonToolsDelete(System.Data.DataTable _dtToDB, int _noRow)
        {
            int result = 0;
            SqlCommand command = new SqlCommand();

            System.Text.StringBuilder sqlBuild = new System.Text.StringBuilder();
            sqlBuild.Append("DELETE FROM ToolRibbonTool");
            sqlBuild.Append(" WHERE ToolRibbonTool_ID=@WhereID");
            // A _noRow outside the table's rows throws here, before any connection is opened.
            command.Parameters.AddWithValue("@WhereID", _dtToDB.Rows[_noRow]["ToolRibbonTool_ID"].ToString());

            using (SqlConnection conn = new SqlConnection(DatabaseAll.GetConnectionString(Menuglobals._database)))
            {
                try
                {
                    conn.Open();
                    command.CommandText = sqlBuild.ToString();
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    result = 1;
                }
                catch (Exception ex)
                {
                    result = 0;
                    System.Windows.Forms.MessageBox.Show("Error i sletning af RibbonTool " + ex.Message);
                }
                finally
                {
                    command.Dispose();
                }
            }
            return result;
        }

        #endregion
    }
}
