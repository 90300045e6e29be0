/*
 * Reads and writes the Companies table, opening the shared clsConnectSqlServer connection for each
 * call. Each method builds a SqlCommand, connects, runs one statement, and then disconnects and
 * disposes the command in finally. On an error it writes the message and the SQL text to the error
 * log and returns its starting value instead of throwing. When several rows match a lookup, the
 * last row read wins. GetNextCompanyId derives a new id from MAX(id), and both UpdateCompany
 * overloads end in the same parameterized UPDATE.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Database;


namespace Landaro.DAL
{
    public class CompanyDAL
    {
        /// <summary>
        /// Error log in the application's base directory; every catch block writes the exception
        /// message first and then the command text that failed.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// One connection wrapper shared by all methods of an instance: connect runs at the start
        /// of each try and disConnect in each finally, so two calls running at once on one instance
        /// would use the same connection.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();  // konverter apostroph, inden vi laver INSERT

        /// <summary>
        /// Returns every column and row of Companies; on failure the same DataTable is returned, so
        /// callers always get a table and an empty one can mean either no companies or an error.
        /// </summary>
        public DataTable GetCompanyList()
        {
            SqlCommand cmd = new SqlCommand();

            string str_sql = "SELECT * FROM Companies;";

            SqlDataReader sqlRead;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.CommandText = str_sql;
                sqlRead = cmd.ExecuteReader();

                // Load reads the reader to its end and creates the table's columns from the result
                // schema.
                dt.Load(sqlRead);
                return dt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetCompanyList: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Counts the companies; a failed query also returns 0, so callers can't tell an error from
        /// an empty table.
        /// </summary>
        public int GetNumberOfCompanies()
        {
            // The command is built with sqlCon before connect runs, and Connection is assigned
            // again after connect, so it uses whatever connection connect leaves in sqlCon.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) as Antal FROM Companies ", sqlconnect.sqlCon);
            SqlDataReader sqlRead;
            int iAnsatAntal = 0;
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                sqlRead = cmd.ExecuteReader();

                // COUNT(*) without GROUP BY returns exactly one row, so this loop reads once.
                while (sqlRead.Read())
                {
                    iAnsatAntal = sqlRead.GetInt32(sqlRead.GetOrdinal("Antal"));
                }

                return iAnsatAntal;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetNumberOfCompanies: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return iAnsatAntal;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }

        /// <summary>
        /// Derives the next id as MAX(id) + 1; for example, ids 1, 2 and 7 give 8. The number is
        /// only read, not reserved, so two callers at the same time can both get 8.
        /// </summary>
        public int GetNextCompanyId()
        {
            SqlCommand cmd = new SqlCommand("SELECT MAX(id) as Antal FROM Companies ", sqlconnect.sqlCon);
            SqlDataReader sqlRead;
            int id = 0;
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                sqlRead = cmd.ExecuteReader();

                // With no rows, MAX gives NULL, so id stays 0 and the result is 1.
                while (sqlRead.Read())
                {
                    if (!sqlRead.IsDBNull(sqlRead.GetOrdinal("Antal")))
                        id = sqlRead.GetInt32(sqlRead.GetOrdinal("Antal"));
                }

                return id + 1;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetNumberOfCompanies: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return id;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Looks up a company's Id by exact NAME match and returns -1 when no row matches or the
        /// query fails; if several rows share the name, the Id of the last row read is returned.
        /// </summary>
        public int GetCompanyId(string Name)
        {
            SqlCommand cmd = new SqlCommand();

            // Sending the name as a parameter keeps apostrophes or other SQL characters in it from
            // changing the statement.
            SqlParameter spName = cmd.Parameters.Add("@Name", SqlDbType.NVarChar);
            spName.Direction = ParameterDirection.Input;
            spName.Value = Name;

            string str_sql = "SELECT * FROM Companies Where NAME = @Name ";
            SqlDataReader sqlRead;
            int CompanyId = -1;
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.CommandText = str_sql;
                sqlRead = cmd.ExecuteReader();

                while (sqlRead.Read())
                {
                    CompanyId = sqlRead.GetInt32(sqlRead.GetOrdinal("Id"));
                }

                return CompanyId;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetCompanyId: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return CompanyId;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the NAME of the company with this Id, or an empty string when none exists or the
        /// query fails; a NULL NAME makes GetString throw, which is caught and also gives the empty
        /// string.
        /// </summary>
        public string GetCompanyName(int AId)
        {
            SqlCommand cmd = new SqlCommand();

            SqlParameter spId = cmd.Parameters.Add("@Id", SqlDbType.Int);
            spId.Direction = ParameterDirection.Input;
            spId.Value = AId;

            string str_sql = "SELECT * FROM Companies Where Id = @Id ";
            SqlDataReader sqlRead;
            string strName = "";
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.CommandText = str_sql;
                sqlRead = cmd.ExecuteReader();

                while (sqlRead.Read())
                {
                    strName = sqlRead.GetString(sqlRead.GetOrdinal("NAME"));
                }

                return strName;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetCompanyName: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return strName;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Copies the EF entity's id and NAME into a Utilities.Companies and saves it through the
        /// overload below, so both types share one UPDATE.
        /// </summary>
        public bool UpdateCompany(Utilities.EF.Companies Company)
        {
            return UpdateCompany(new Utilities.Companies { id = Company.id, Name = Company.NAME });
        }

        /// <summary>
        /// Sets NAME on the row with the given id and returns true whenever the statement runs,
        /// including when no row has that id, because the affected row count is not checked.
        /// </summary>
        public bool UpdateCompany(Utilities.Companies Company)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Update Companies set NAME = @Name where id = @id";

            SqlParameter spName = cmd.Parameters.Add("@Name", SqlDbType.NVarChar);
            spName.Direction = ParameterDirection.Input;
            // A parameter whose Value is null counts as not supplied and makes the command fail,
            // so a null Name is stored as an empty string.
            spName.Value = (object)Company.Name ?? "";

            SqlParameter spId = cmd.Parameters.Add("@id", SqlDbType.Int);
            spId.Direction = ParameterDirection.Input;
            spId.Value = Company.id;

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Update Company: " + ex.Message);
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
        /// Inserts only NAME and leaves the id column to the database; true means the INSERT ran,
        /// false that it failed and was logged.
        /// </summary>
        public bool InsertIntoCompany(string Name)
        {
            SqlCommand cmd = new SqlCommand();

            cmd.CommandText = "Insert into Companies (NAME) values(@Name)";

            SqlParameter spName = cmd.Parameters.Add("@Name", SqlDbType.NVarChar);
            spName.Direction = ParameterDirection.Input;
            spName.Value = (object)Name ?? "";

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Create Company: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

    }

}
