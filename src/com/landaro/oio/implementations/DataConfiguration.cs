/*
 * Holds only the OIOUBL protocol settings rows for the active company, built with an empty
 * document number.
 */
namespace com.landaro.oio.implementations
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Linq;

    public class DataConfiguration : DataDocument
    {
        public DataConfiguration(string userName, int documentType) : base(string.Empty, userName, null, documentType)
        {
        }

        /// <summary>
        /// The connection is closed in the finally block even if the query throws. The exception is
        /// not caught, so it reaches the caller.
        /// </summary>
        protected override void LoadTables(string invoiceNo, string userName)
        {
            this.tables = new Dictionary<string, DataTable>();
            DataTable table;
            try
            {
                this.CurrentAccountConnection.Open();
                table = LoadTable(this.CurrentAccountConnection, "oioubl", "select * from oioubl where protocol = 'OIOUBL' AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString());
                this.tables.Add(table.TableName, table);
            }
            finally
            {
                this.CurrentAccountConnection.Close();
            }
        }
    }
}
