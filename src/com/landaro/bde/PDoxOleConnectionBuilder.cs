/*
 * Builds a Jet OLE DB connection string that opens the Paradox tables in the given directory.
 */
using System.Text;
using System.Data.OleDb;
using System.Data.Common;

namespace com.landaro.bde
{
    public class PDoxOleConnectionBuilder : DbConnectionStringBuilder
    {
        /// <summary>
        /// Unlike the ODBC builder, this uses the parameterless base constructor, so OLE DB quoting
        /// rules apply.
        /// </summary>
        public PDoxOleConnectionBuilder(string library)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Provider=Microsoft.Jet.OLEDB.4.0;");
            sb.Append("Extended Properties=Paradox 5.x;");
            sb.Append("Data Source=" +library + ";");

            this.ConnectionString = sb.ToString();
        }
    }
}
