/*
 * Reads the next number of a number series through the stored procedure dbo.NummerSerie_Next_No,
 * and reads the Dimensioner rows, for the company in GlobalVar.ActiveId, using an adapter supplied
 * by the caller. All three methods clear the adapter's parameters and set its command type and
 * text before running, so state left by earlier commands is replaced. The two number methods catch
 * their own errors, write them to a LogFile in the application base directory and return 0, while
 * get_dimensioner lets exceptions reach its caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    public class db_global : IDisposable
    {
        #region Constructor, Destructor

        public db_global()
        {
           
        }

        #endregion

        #region Methods

        /// <summary>
        /// ExecuteScalar, unlike Fill, does not open the connection. da.SelectCommand.Connection
        /// must already be open, or the call throws and 0 is returned.
        /// </summary>
        public Int32 get_next_doc_no_series(String _bilagName, String _modul, SqlDataAdapter da)
        {

            Int32 Result = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                da.SelectCommand.Parameters.Add("@navn", SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Next_No";
                // The scalar is cast straight to int. A null result when no row comes back, a
                // DBNull, or a value of another type throws, goes to the catch and gives 0.
                Result = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {

                string _err = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());

                // Failures are logged here. The wrapper's log is not reached, because
                // nothing is rethrown.
                Result = 0;
            }

            return Result;
        }


        /// <summary>
        /// Runs the same procedure with the same three parameters as get_next_doc_no_series and
        /// returns in the same way, with 0 on any error.
        /// </summary>
        public Int32 nummer_serie_next_no(String _bilagName, String _modul, SqlDataAdapter da)
        {

            Int32 Result = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                da.SelectCommand.Parameters.Add("@navn", SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Next_No";
                Result = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {

                string _err = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());

                Result = 0;
            }

            return Result;
        }



        public DataTable get_dimensioner(SqlDataAdapter da)
        {

            DataTable DataTab = new DataTable("Dimensioner");

            da.SelectCommand.Parameters.Clear();
            // The company always comes from GlobalVar.ActiveId; there is no argument to choose
            // another company.
            da.SelectCommand.Parameters.Add("@company", SqlDbType.Int).Value = GlobalVar.ActiveId;

            //Create a SELECT query.
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Dimensioner WHERE Company = @company ORDER BY Sortering Asc ";
            
            // Fill opens and closes the connection when it is closed. With no catch here, errors
            // reach db_global_func.
            da.Fill(DataTab);

            return DataTab;
        }

        #endregion

        #region Member Variables

        #endregion

        #region IDisposable Members

        protected void Dispose(Boolean disposing)
        {
        }

        public void Dispose()
        {
        }

        ~db_global()
        {
            Dispose(false);
        }

        #endregion
    }
}
