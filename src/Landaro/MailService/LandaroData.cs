/*
 * Loads mail-service rows from SQL Server into DataTables. LandaroData opens one connection in its
 * constructor and keeps a single SqlDataAdapter. Each query method rewrites the adapter's select
 * command, fills a new named table, then puts the default query back. LandaroDataFunc runs each
 * query in its own short-lived LandaroData, so every call opens and closes a separate connection,
 * and most of its methods return an empty table when the query throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.MailService
{
    /// <summary>
    /// Data-opsætning
    /// </summary>
    public class LandaroData : IDisposable
    {
        /// <summary>
        /// Opened once in the constructor and kept open until Dispose, so every Fill on this
        /// instance reuses the same live connection.
        /// </summary>
        SqlConnection cn;
        /// <summary>
        /// Shared by every query method. Each one swaps the select command's text, so calls on one
        /// instance must run one after another.
        /// </summary>
        SqlDataAdapter da;

        /// <summary>
        /// The application's base folder with trailing slashes trimmed, for example "C:\App\"
        /// becomes "C:\App".
        /// </summary>
        public string path = string.Empty;
        public string _dbConnection = string.Empty;

        /// <summary>
        /// The adapter's resting query, restored after each successful Fill.
        /// </summary>
        string defaultSQL = "SELECT * FROM PDFMailService";




        /// <summary>
        /// Constructor
        /// </summary>
        public LandaroData()
        {
            // The program's folder (under Mono the process's main module is mono itself).
            path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

            // The connection string comes from ToolLib's DatabaseAll under the name DBCON.
            _dbConnection = GetParametre("DBCON", path);

            try
            {
                // The connection is opened right away, so a bad connection string or an
                // unreachable server fails during construction rather than at the first query.
                cn = new SqlConnection(_dbConnection);
                cn.Open();

                da = new SqlDataAdapter(defaultSQL, cn);
                SqlCommandBuilder cmdB = new SqlCommandBuilder(da);
            }
            catch
            {
                // The user sees a message and the exception is rethrown. In LandaroDataFunc the
                // constructor runs outside the try blocks, so this failure reaches their callers.
                MessageBox.Show("Der er fejl i Databaseforbindelsen");
                throw;
            }

        }

        /// <summary>
        /// Returns the DBCON connection string from ToolLib.DatabaseAll.
        /// </summary>
        public static string GetParametre(string appSettingName, string _path)
        {
            return ToolLib.DatabaseAll.GetConnectionString("DBCON");
        }




        public DataTable GetAllCompanys()
        {
            DataTable table = new DataTable("FIRMINFO");
            // Parameters are cleared because every query here puts its values straight into the
            // command text.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FIRMINFO ORDER BY Company";
            da.Fill(table);
            // The command is reset only when Fill succeeds. If Fill throws, the adapter keeps this
            // query until the next method overwrites it.
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllFormularForCompany(int _company)
        {
            DataTable table = new DataTable("MailServiceFormular");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // With _company = 3 the text becomes "SELECT * FROM MailServiceFormular WHERE
            // Company=3 ORDER BY FormularId".
            da.SelectCommand.CommandText = "SELECT * FROM MailServiceFormular WHERE Company=" + _company + " ORDER BY FormularId";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllFormularForCompany(int _company, int _formularId)
        {
            DataTable table = new DataTable("MailServiceFormular");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // With _company = 3 and _formularId = 7 the filter becomes "WHERE Company=3 AND
            // FormularId=7", which returns the rows for that one formular.
            da.SelectCommand.CommandText = "SELECT * FROM MailServiceFormular WHERE Company=" + _company + " AND FormularId=" + _formularId + "";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllAttachedFilesForFormular(int _IdFormular)
        {
            DataTable table = new DataTable("MailServiceAttachedFiles");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Matches attachments by the formular's IdFormular and returns them in Id order.
            da.SelectCommand.CommandText = "SELECT * FROM MailServiceAttachedFiles WHERE IdFormular=" + _IdFormular + " ORDER BY Id";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllAttachedFilesForFormularCompany(int _company)
        {
            DataTable table = new DataTable("MailServiceAttachedFiles");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns every attachment of the company, grouped by formular through the ordering.
            da.SelectCommand.CommandText = "SELECT * FROM MailServiceAttachedFiles WHERE Company=" + _company + " ORDER BY Company, IdFormular";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllPDFMailAttacments(int ReportFile_Id)
        {
            DataTable table = new DataTable("ReportFiles");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Sends the same query as get_reportfile_on_id below.
            da.SelectCommand.CommandText = "SELECT * FROM ReportFiles WHERE ReportFile_Id = " + ReportFile_Id + " ";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable GetAllPDFMailAttacmentsOther(int ReportFile_Id)
        {
            DataTable table = new DataTable("ReportFiles");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The id is compared as quoted text. For ReportFile_Id = 42 the filter reads CopyOf_id
            // = '42'.
            da.SelectCommand.CommandText = "SELECT * FROM ReportFiles WHERE CopyOf_id = '" + ReportFile_Id + "'";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        public DataTable get_reportfile_on_id(int ReportFile_Id)
        {
            DataTable table = new DataTable("ReportFiles");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ReportFiles WHERE ReportFile_Id = " + ReportFile_Id + " ";
            da.Fill(table);
            da.SelectCommand.CommandText = defaultSQL;
            return table;
        }

        /// <summary>
        /// When called from the finalizer (disposing false), nothing is released. Only an explicit
        /// Dispose disposes the adapter and closes the connection.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                if (cn != null)
                    cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a full dispose means the finalizer never runs its
            // no-op path for this instance.
            System.GC.SuppressFinalize(this);
        }

        ~LandaroData()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Static, one-shot versions of LandaroData's queries. Each creates a LandaroData, runs one
    /// query, and disposes it, which closes the connection.
    /// </summary>
    public class LandaroDataFunc
    {

        public static DataTable GetAllCompanys()
        {
            // An empty table is the fallback result if the query throws.
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                // Query errors are swallowed here, so a caller cannot tell a failed query from a
                // company table with no rows.
                try
                {
                    _table = _pdfmail.GetAllCompanys();
                }
                catch { }
            }

            return _table;
        }

        public static DataTable GetAllFormularForCompany(int _company)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                try
                {
                    _table = _pdfmail.GetAllFormularForCompany(_company);
                }
                catch { }
            }

            return _table;
        }

        public static DataTable GetAllFormularForCompany(int _company, int _formularId)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                try
                {
                    _table = _pdfmail.GetAllFormularForCompany(_company, _formularId);
                }
                catch { }
            }

            return _table;
        }

        public static DataTable GetAllAttachedFilesForFormularCompany(int _company)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                try
                {
                    _table = _pdfmail.GetAllAttachedFilesForFormularCompany(_company);
                }
                catch { }
            }

            return _table;
        }

        public static DataTable GetAllAttachedFilesForFormular(int _IdFormular)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                try
                {
                    _table = _pdfmail.GetAllAttachedFilesForFormular(_IdFormular);
                }
                catch { }
            }

            return _table;
        }

        public static DataTable GetAllPDFMailAttacments(int ReportFile_Id)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                // Unlike the other wrappers, this one rethrows, so a query failure reaches the
                // caller instead of yielding an empty table.
                try
                {
                    _table = _pdfmail.GetAllPDFMailAttacments(ReportFile_Id);
                }
                catch { throw; }
            }

            return _table;
        }

        public static DataTable GetAllPDFMailAttacmentsOther(int ReportFile_Id)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                // A failure here yields the empty table created above.
                try
                {
                    _table = _pdfmail.GetAllPDFMailAttacmentsOther(ReportFile_Id);
                }
                catch { }
            }

            return _table;
        }

        public static DataTable get_reportfile_on_id(int ReportFile_Id)
        {
            DataTable _table = new DataTable();
            using (LandaroData _pdfmail = new LandaroData())
            {
                try
                {
                    _table = _pdfmail.get_reportfile_on_id(ReportFile_Id);
                }
                catch { }
            }

            return _table;
        }
    }
}
