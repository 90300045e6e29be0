/*
 * Looks up country rows through a SqlConnection and SqlDataAdapter that the DBLand constructor
 * gets from DB_ToolBox.Open_DBConnection. Both query methods reuse the adapter's single
 * SelectCommand and reset its parameters, type and text before each fill. DBLandFunc wraps each
 * query in a new DBLand inside a using block, so the connection is closed after every call.
 */
namespace Landaro.DAL
{
    #region Using Directives

    using System;
    using System.Data;
	using System.Data.SqlClient;
    using System.Windows.Forms;

    #endregion Using Directives

    #region Wrapper Class DBLand
    public class DBLand:IDisposable
	{
		#region Fields
        SqlConnection cn;
        SqlDataAdapter da;
        /// <summary>
        /// This is only the query handed to Open_DBConnection. Both methods below overwrite the
        /// command text before they fill.
        /// </summary>
        string defaultSQL = "SELECT * FROM BETALBET";
        #endregion Fields

        #region Constructor
        public DBLand()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBLand.cs DBLand");
        }
    #endregion Constructor

        #region Methods
        public DataTable GetAllCountries()
        {
            DataTable _dtRetVal = new DataTable("Countries");
            // Clearing is needed because the command is shared: after get_county_name, its
            // @Country_ShortName parameter would still be attached.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Countries ORDER BY Name";
            da.Fill(_dtRetVal);
            return _dtRetVal;
        }// GetAllCountries

        public string get_county_name(string Country_ShortName)
        {
            DataTable _dtRetVal = new DataTable("Countries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Name FROM Countries WHERE Country_ShortName = @Country_ShortName ";
            // Null is sent as an empty string, because a parameter whose value is null counts as
            // not supplied when the command runs.
            da.SelectCommand.Parameters.AddWithValue("@Country_ShortName", Country_ShortName ?? "");
            da.Fill(_dtRetVal);

            // Only the first row is read, so with several matches the first one returned wins. No
            // match gives an empty string.
            if (_dtRetVal.Rows.Count != 0)
                return _dtRetVal.Rows[0]["Name"].ToString();
            else
                return "";

        }// get_county_name

        #endregion Methods

        #region - Dispose handling -

        protected void Dispose(bool disposing)
        {
            // Only this branch frees the adapter and closes the connection. The finalizer's
            // Dispose(false) releases nothing.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            } // if 
        } // dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBLand()
        {
            Dispose(false);

        }
        #endregion

	}// DBLand
	#endregion

    #region Global Definitions
        public class DBLandFunc
        {
            public static DataTable GetAllCountries()
            {
                DataTable _dtRetVal = new DataTable();
                // The DBLand constructor runs outside the try, so an error while opening reaches
                // the caller. A failing query leaves the empty table made above.
                using (DBLand db = new DBLand())
                {
                    try
                    {
                        _dtRetVal = db.GetAllCountries();
                    }
                    catch (Exception fejl)
                    {
                        string msg = fejl.Message;
                    }
                }
                return _dtRetVal;
            }// GetAllCountries

            public static string get_county_name(string Country_ShortName)
            {
                string _dtRetVal="";
                using (DBLand db = new DBLand())
                {
                    try
                    {
                        // An unknown code and a failed query both give an empty string, so the
                        // result alone does not tell them apart.
                        _dtRetVal = db.get_county_name(Country_ShortName); 
                    }
                    catch (Exception fejl)
                    {
                        string msg = fejl.Message;
                    }
                }
                return _dtRetVal;
            }// get_county_name

    }

    #endregion Global Definitions
}// Landaro.DAL
