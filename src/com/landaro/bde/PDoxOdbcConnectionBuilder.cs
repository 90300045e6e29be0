/*
 * Builds a fixed Paradox ODBC connection string from a table directory and a network control
 * directory, then hands it to the base DbConnectionStringBuilder, which parses it into key/value
 * pairs.
 */
using System.Text;
using System.Data.Common;


namespace com.landaro.bde
{
    public class PDoxOdbcConnectionBuilder : DbConnectionStringBuilder
    {
        /// <summary>
        /// base(true) makes the builder use ODBC rules when parsing and quoting the connection
        /// string.
        /// </summary>
        public PDoxOdbcConnectionBuilder(string library, string netDir) :
            base(true)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("driver={Microsoft Paradox Driver (*.db )};");
            sb.Append("driverid=538;");
            sb.Append("fil=Paradox 5.X;");
            sb.Append("paradoxnetstyle=4.x;");
            // Values are appended as they are, so a semicolon inside netDir or library would be
            // read as a key separator.
            sb.Append("paradoxnetpath=" + netDir + ";");
            sb.Append("defaultdir=" + library + ";");
            sb.Append("dbq=" + library + ";");
            sb.Append("paradoxusername=odbc;");
            sb.Append("pwd=<password>;");
            sb.Append("collatingsequence=Norwegian-Danish;");

            // Assigning ConnectionString makes the base class parse the text; a malformed string
            // throws ArgumentException here.
            this.ConnectionString = sb.ToString();
        }
    }
}
