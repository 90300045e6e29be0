using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Updates of one booked sales document (FAKHVD) on a connection of its own.
    /// </summary>
    public class DBSalgsbilag : IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;

        private string defaultSQL = "SELECT * FROM FAKHVD WHERE 1 = 0";

        public DBSalgsbilag()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBSalgsbilag.cs DBSalgsbilag");
        }

        public void Dispose()
        {
            if (da != null)
                da.Dispose();
            if (cn != null)
                cn.Close();
        }

        /// <summary>
        /// Links the stored report file to the sales document.
        /// </summary>
        public bool Upd_FakHvd_ReportFile(int ReportFile_Id, int FakHvd_id)
        {
            return db_salgsbilag_func.Upd_FakHvd_ReportFile(ReportFile_Id, FakHvd_id, da, cn);
        }

        /// <summary>
        /// Sets the printed flag of the sales document.
        /// </summary>
        public bool Upd_FakHvd_IsPrinted(int _IsPrinted, int FakHvd_id)
        {
            return db_salgsbilag_func.Upd_FakHvd_IsPrinted(_IsPrinted, FakHvd_id, da, cn);
        }

        /// <summary>
        /// Sets whether the sales document goes out as a PDF by email.
        /// </summary>
        public bool Upd_FakHvd_PDFviaEmail(int _PDFviaEmail, int FakHvd_id)
        {
            return db_salgsbilag_func.Upd_FakHvd_PDFviaEmail(_PDFviaEmail, FakHvd_id, da, cn);
        }
    }
}
