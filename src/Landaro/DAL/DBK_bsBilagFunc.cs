/*
 * Gives callers one-call static access to purchase voucher data. Each read method builds a
 * DBKøbsBilag in a using block, forwards its arguments to the method of the same name and returns
 * that DataTable. If the forwarded call throws, the pre-built empty table is returned instead, and
 * the two delete methods return false. Update_LregHvd_amounts does not use DBKøbsBilag: it builds
 * its own parameterized UPDATE and runs it on a clsConnectSqlServer connection, with
 * GlobalVar.ActiveId as the company key.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers that open a fresh DBKøbsBilag for each call and dispose it afterwards.
    /// </summary>
    public class DBKøbsBilagFunc
    {
        /// <summary>
        /// On any error the exception is dropped and an empty, unnamed DataTable is returned.
        /// Callers therefore cannot tell a failure apart from a result with no rows.
        /// </summary>
        public static DataTable GetAllBookedKøbsbilagHoveder()
        {
            // The table is created before the call so that results is never null, even when the
            // forwarded call throws before assigning it.
            System.Data.DataTable results = new System.Data.DataTable();

            // The constructor runs outside the try, so an exception while building DBKøbsBilag
            // reaches the caller. The using block disposes the instance whether the try finishes
            // normally or through the catch.
            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetAllBookedKøbsbilagHoveder();
                }
                catch (Exception ex)
                {
                    // The message is only copied into a local; nothing is logged or rethrown, so
                    // control falls through to return the empty table.
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Voucher type and number are forwarded unchanged. Because errors are swallowed, a voucher
        /// that does not exist and a failed query both give a table with zero rows.
        /// </summary>
        public static DataTable GetBookedKøbsbilagHoved(int _bilagstype, int _bilagsnr)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetBookedKøbsbilagHoved(_bilagstype, _bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Same pattern as the header lookups, keyed by voucher type and number; the rows returned
        /// are decided by DBKøbsBilag.
        /// </summary>
        public static DataTable GetBeloningBookedLinier(int bilagstype, int bilagsnr)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetBeloningBookedLinier(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Takes no arguments, so any filtering, such as by company, is left to DBKøbsBilag.
        /// </summary>
        public static DataTable GetAllBookedKøbsbilagLinjer()
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetAllBookedKøbsbilagLinjer();
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Calls the variant without "Booked" in its name; the difference between the two row sets
        /// lies in DBKøbsBilag.
        /// </summary>
        public static DataTable GetAllKøbsbilagHoveder()
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetAllKøbsbilagHoveder();
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        public static DataTable GetKøbsbilagHoved(int bilagstype, int bilagsnr)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetKøbsbilagHoved(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// On error the caller gets an empty, unnamed table with no columns, so code that reads
        /// columns by name must check Rows.Count first.
        /// </summary>
        public static DataTable GetBeloningKøbsbilagLinier(int bilagstype, int bilagsnr)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.GetBeloningKøbsbilagLinier(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Returns false both when the inner delete reports failure and when opening the connection
        /// throws inside the using block.
        /// </summary>
        public static Boolean SletTempBilag(int bilagstype, int bilagsnr)
        {
            // Starts as false, so any path that leaves the try without an assignment reports
            // failure.
            bool results = false;
            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.SletTempBilag(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                    // Writes the full exception text, stack trace included, to the error file
                    // under the application base directory before false is returned.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                    // Returning from inside the catch still leaves the using block, so the
                    // DBKøbsBilag instance is disposed on this path too.
                    return results;
                }

                return results;
            }
        }
        /// <summary>
        /// Works like SletTempBilag except that the exception is not logged, so a failed delete
        /// shows up only as a false return.
        /// </summary>
        public static Boolean SletBilag(int bilagstype, int bilagsnr)
        {
            bool results = false;
            using (DBKøbsBilag dbKøbsBilag = new DBKøbsBilag())
            {
                try
                {
                    results = dbKøbsBilag.SletBilag(bilagstype, bilagsnr);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                    return results;
                }

                return results;
            }
        }
        /// <summary>
        /// The SqlCommand is created with the shared transaction connection and transaction, but
        /// Connection is then reassigned to a new sqlconnect connection before execution. Whether
        /// the transaction still matches that connection depends on clsConnectSqlServer.
        /// </summary>
        public static bool Update_LregHvd_amounts(decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int bilagstype, int bilagsnr)
        {
            // The helper is created here, but its connection is opened only later by connect(),
            // after all parameters are set.
            clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
            SqlCommand myCommand = new SqlCommand();

            // Writes the four totals onto one posted header, identified by company, voucher type
            // and number. If no row matches, nothing is updated, and the method still returns
            // true.
            string CommandText = "UPDATE [dbo].[LREGHVD] " +
            "SET [Subtotal] = @Subtotal, " +
            "[Momspligtigt] = @Momspligtigt, " +
            "[Moms] = @Moms, " +
            "[Ialt] = @Ialt " +
            "WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr";

            myCommand = new SqlCommand(CommandText, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param1 = myCommand.Parameters.Add("@Subtotal", SqlDbType.Decimal);
            param1.Direction = ParameterDirection.Input; param1.Value = Subtotal;

            SqlParameter param2 = myCommand.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
            param2.Direction = ParameterDirection.Input; param2.Value = Momspligtigt;

            SqlParameter param3 = myCommand.Parameters.Add("@Moms", SqlDbType.Decimal);
            param3.Direction = ParameterDirection.Input; param3.Value = Moms;

            SqlParameter param4 = myCommand.Parameters.Add("@Ialt", SqlDbType.Decimal);
            param4.Direction = ParameterDirection.Input; param4.Value = Ialt;

            // Company comes from GlobalVar.ActiveId, not from an argument, so only headers of the
            // active company can be changed.
            SqlParameter param5 = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param5.Direction = ParameterDirection.Input; param5.Value = GlobalVar.ActiveId;

            SqlParameter param6 = myCommand.Parameters.Add("@BilagsType", SqlDbType.Int);
            param6.Direction = ParameterDirection.Input; param6.Value = bilagstype;

            SqlParameter param7 = myCommand.Parameters.Add("@BilagsNr", SqlDbType.Int);
            param7.Direction = ParameterDirection.Input; param7.Value = bilagsnr;

            #region update
            // Any exception from connect or ExecuteNonQuery reaches the caller, because this
            // method has no catch. The opened connection is closed before returning.
            sqlconnect.connect();
            try
            {
                myCommand.Connection = sqlconnect.sqlCon;
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws. If connect() throws, the try is never
                // entered and this close does not run.
                sqlconnect.sqlCon.Close();
            }
            #endregion

            // Reached only when connect and ExecuteNonQuery both return without throwing. The
            // affected-row count is not read.
            return true;
        }
    }
}
