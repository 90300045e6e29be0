/*
 * Static wrappers around DBUdlign: each method creates a DBUdlign in a using block, passes its
 * arguments unchanged to the DBUdlign method of the same name, and returns that result, so the
 * instance is disposed before the value reaches the caller. Exceptions from the forwarded call are
 * caught, and the method then returns the value it started with, which is an empty DataTable or
 * false. A caller therefore cannot tell a failed call from an empty result or a false outcome. The
 * DBUdlign constructor runs outside the try blocks, so an exception there reaches the caller. No
 * state is shared between calls.
 */
using System;
using System.Data;
using Landaro.Utilities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds only static methods and no fields, so the methods can be called in any order without
    /// setup.
    /// </summary>
    public class DBUdlignFunc
    {
        
        /// <summary>
        /// Returns the rows DBUdlign finds for an account number and a post type; if the query
        /// fails, the empty table created below is returned.
        /// </summary>
        public static DataTable GetUdligningerByKontoType(string _kontoNr, int _postType)
        {
            // Created before the call so there is always a non-null table to return, even when the
            // query throws.
            DataTable GetUdligningerByKonto = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdligningerByKonto = objDBUdlign.GetUdligningerByKontoType(_kontoNr, _postType);
                }
                catch (Exception ex)
                {
                    // The exception is written to the error log; it does not reach the caller.
                    String ex_Resume = ex.Message; //For debugging
                    // A new LogFile rooted at the application's base directory is created for each
                    // failure; ex.ToString() includes the stack trace as well as the message.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            // Reached after the using block has disposed the DBUdlign instance; the table is
            // either the query result or the empty one created above.
            return GetUdligningerByKonto;
        }

        /// <summary>
        /// Returns the DBUdlign rows for a 64-bit transaction id; an exception leaves the empty
        /// table as the result.
        /// </summary>
        public static DataTable GetUdligningerByTransAktId(Int64 _transAktId)
        {
            DataTable GetUdligningerByTransAktId = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdligningerByTransAktId = objDBUdlign.GetUdligningerByTransAktId(_transAktId);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                }
            }
            return GetUdligningerByTransAktId;
        }

        /// <summary>
        /// Same pattern keyed by a 64-bit post reference plus a post type; both values are passed
        /// through unchanged.
        /// </summary>
        public static DataTable GetUdligningerByPostRef(Int64 _postRef, int _postType)
        {
            DataTable GetUdligningerByPostRef = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdligningerByPostRef = objDBUdlign.GetUdligningerByPostRef(_postRef, _postType);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return GetUdligningerByPostRef;
        }

        /// <summary>
        /// Takes the same account number and post type as GetUdligningerByKontoType but queries
        /// through DBUdlign.GetUdlignKladdeByKontoType.
        /// </summary>
        public static DataTable GetUdlignKladdeByKontoType(string _kontoNr, int _postType)
        {
            DataTable GetUdlignKladdeByKonto = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdlignKladdeByKonto = objDBUdlign.GetUdlignKladdeByKontoType(_kontoNr, _postType);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return GetUdlignKladdeByKonto;
        }
        /// <summary>
        /// Two-key lookup by line id and kladde id; the three-argument overload below adds
        /// _postRefId as a third key.
        /// </summary>
        public static DataTable GetUdlignKladdeByLine(int _lineId, int _kladdeId)
        {
            DataTable GetUdlignKladdeByLine = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdlignKladdeByLine = objDBUdlign.GetUdlignKladdeByLine(_lineId, _kladdeId);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return GetUdlignKladdeByLine;
        }
        /// <summary>
        /// Narrows the two-argument lookup with _postRefId; all three ids go to the matching
        /// DBUdlign overload in the same order.
        /// </summary>
        public static DataTable GetUdlignKladdeByLine(int _lineId, int _kladdeId, int _postRefId)
        {
            DataTable GetUdlignKladdeByLine = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    GetUdlignKladdeByLine = objDBUdlign.GetUdlignKladdeByLine(_lineId, _kladdeId, _postRefId);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return GetUdlignKladdeByLine;
        }
        /// <summary>
        /// Returns what DBUdlign reports for removing rows by transaction id; the result is false
        /// both when DBUdlign returns false and when it throws.
        /// </summary>
        public static Boolean del_Udligning_by_TransAkt(Int64 _transAktId)
        {
            Boolean del_Udligning_by_TransAkt = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    del_Udligning_by_TransAkt = objDBUdlign.del_Udligning_by_TransAkt(_transAktId);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return del_Udligning_by_TransAkt;
        }

        /// <summary>
        /// Same contract, keyed by a 64-bit post reference id.
        /// </summary>
        public static Boolean delete_Udligning_by_PostRef(Int64 _id)
        {
            Boolean delete_Udligning_by_PostRef = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    delete_Udligning_by_PostRef = objDBUdlign.delete_Udligning_by_PostRef(_id);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return delete_Udligning_by_PostRef;
        }

        /// <summary>
        /// Forwards the post id, the Boolean flag and the decimal amount to
        /// DBUdlign.CloseOpenDebPostByUdligning; false means either a false result or a logged
        /// exception.
        /// </summary>
        public static Boolean CloseOpenDebPostByUdligning(int _postId, Boolean _openClose, decimal _udlBelob)
        {
            Boolean CloseOpenDebPostByUdligning = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    CloseOpenDebPostByUdligning = objDBUdlign.CloseOpenDebPostByUdligning(_postId, _openClose, _udlBelob);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return CloseOpenDebPostByUdligning;
        }
        /// <summary>
        /// Counterpart of the Deb variant that calls CloseOpenKrePostByUdligning with the same
        /// three arguments in the same order.
        /// </summary>
        public static Boolean CloseOpenKrePostByUdligning(int _postId, Boolean _openClose, decimal _udlBelob)
        {
            Boolean CloseOpenKrePostByUdligning = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    CloseOpenKrePostByUdligning = objDBUdlign.CloseOpenKrePostByUdligning(_postId, _openClose, _udlBelob);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return CloseOpenKrePostByUdligning;
        }
        

        /// <summary>
        /// Passes the post type, account number, annex number and Equalizer post type through; an
        /// exception yields the empty table.
        /// </summary>
        public static DataTable get_udligning_via_debpost(string post_type, string account_no, Int32 annex_no, Int32 Equalizer_post_type)
        {
            DataTable dt = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    dt = objDBUdlign.get_udligning_via_debpost(post_type, account_no, annex_no, Equalizer_post_type);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns DBUdlign's result for update_udligning_via_debpost with equalizer_closed passed
        /// as given; false is also returned when the call throws.
        /// </summary>
        public static Boolean update_udligning_via_debpost(string post_type, string account_no, Int32 annex_no, Int32 equalizer_id, Boolean equalizer_closed)
        {
            Boolean returnBool = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    returnBool = objDBUdlign.update_udligning_via_debpost(post_type,account_no,annex_no,equalizer_id,equalizer_closed);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return returnBool;
        }
        
        /// <summary>
        /// Kre counterpart of get_udligning_via_debpost, with the same four parameters in the same
        /// order.
        /// </summary>
        public static DataTable get_udligning_via_krepost(string post_type, string account_no, Int32 annex_no, Int32 Equalizer_post_type)
        {
            DataTable dt = new DataTable();
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    dt = objDBUdlign.get_udligning_via_krepost(post_type, account_no, annex_no, Equalizer_post_type);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }
        /// <summary>
        /// Kre counterpart of update_udligning_via_debpost; the five arguments keep their order.
        /// </summary>
        public static Boolean update_udligning_via_krepost(string post_type, string account_no, Int32 annex_no, Int32 equalizer_id, Boolean equalizer_closed)
        {
            Boolean returnBool = false;
            using (DBUdlign objDBUdlign = new DBUdlign())
            {
                try
                {
                    returnBool = objDBUdlign.update_udligning_via_krepost(post_type, account_no, annex_no, equalizer_id, equalizer_closed);
                }
                catch (Exception ex)
                {
                    String ex_Resume = ex.Message; //For debugging
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return returnBool;
        }
    }
}
