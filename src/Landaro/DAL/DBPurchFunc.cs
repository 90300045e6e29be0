/*
 * Static entry points that each open a fresh DBPurch, make one call on it and dispose it again
 * through using. Each call therefore gets its own connection and adapter, and no command state
 * carries over between calls. Each wrapper also catches any exception that escapes the inner
 * method and writes it to the error log; most inner reads already catch their own errors, so this
 * outer catch matters mainly for GetPurchTable_period. The DBPurch is created outside the try
 * block, so an error while opening the connection is not caught here and reaches the caller.
 */
using System;
using System.Data;
using Landaro.Utilities;


namespace Landaro.DAL
{
    /// <summary>
    /// Udføres med datakoblingen
    /// </summary>
    public class DBPurchFunc
    {
        /// <summary>
        /// Henter alle posterne i puchtable_tmp
        /// </summary>
        public static DataTable GetPurchTable_TMP()
        {
            // A log object is created on each call and written to only if the inner call throws.
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            // Starts as an unnamed table without columns and is replaced only when the inner call
            // returns, so a thrown exception leaves the caller with this empty table.
            DataTable dt = new DataTable();
            // Disposal after the try/catch closes the instance's connection whether or not the
            // call failed.
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    dt = objD.GetPurchTable_TMP();
               
                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_TMP: " + ex.Message);
                }
            }
            return dt;
        }


        /// <summary>
        /// Henter kun kolonne/variablerne Ingen record
        /// </summary>
        public static DataTable GetPurchTable_TMP_structure()
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // On success this is the schema-only table with the PurchTable_TMP columns; an
                    // exception leaves the column-less default instead.
                    dt = objD.GetPurchTable_TMP_structure();

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_TMP_structure: " + ex.Message);
                }
            }
            return dt;            
            
        }
        /// <summary>
        /// Henter record med udgangspunkt i purchtable_tmp_id
        /// </summary>
        public static DataTable GetPurchTable_TMP_ById(Int32 _id)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // The inner method returns an empty named table when the id has no row, so an
                    // empty result is normal and not an error.
                    dt = objD.GetPurchTable_TMP_ById(_id);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_TMP_ById: " + ex.Message);
                }
            }
            return dt;
        }


        /// <summary>
        /// Henter alle posterne i purchtable
        /// </summary>
        public static DataTable GetPurchTable()
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // Returns the permanent invoice headers newest first, as sorted by
                    // DBPurch.GetPurchTable.
                    dt = objD.GetPurchTable();

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable: " + ex.Message);
                }
            }
            return dt;
        }



        /// <summary>
        /// Henter record med udgangspunkt i purchTable_id
        /// </summary>
        public static DataTable GetPurchTable_ById(Int32 _id)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    dt = objD.GetPurchTable_ById(_id);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_ById: " + ex.Message);
                }
            }
            return dt;

        }

        public static DataTable GetPurchTable_ByKreditorNo(String _kreditorNo)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // A null creditor number is turned into an empty string inside DBPurch, not
                    // here.
                    dt = objD.GetPurchTable_ByKreditorNo(_kreditorNo);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_ByKreditorNo: " + ex.Message);
                }
            }
            return dt;

        }

        public static DataTable GetPurchTable_ByKreditorNo_bilagNo(String _kreditorNo, int _bilag_no)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // The voucher number is passed on as an int and quoted into the SQL text by
                    // DBPurch.
                    dt = objD.GetPurchTable_ByKreditorNo_bilagNo(_kreditorNo, _bilag_no);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_ByKreditorNo: " + ex.Message);
                }
            }
            return dt;

        }


 


       /// <summary>
        /// Afstemningsrapport 1
        /// </summary>
        public static DataTable GetPurchTable_period(DateTime from_date, DateTime to_date)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // The inner period query has no catch of its own, so its SQL errors are logged
                    // only by this block, and the caller then receives the empty default table.
                    dt = objD.GetPurchTable_period(from_date, to_date);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchTable_period: " + ex.Message);
                }
            }
            return dt;

           
        }





        /// <summary>
        /// Alle linier på Kreditorfakturaen fra rec_tmp
        /// </summary>
        public static DataTable GetPurchLine_TMP_ByPurchTableId(int _purchTable_id)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // Returns the lines linked by Hvd_id to the given temporary header, in LinieNr
                    // order.
                    dt = objD.GetPurchLine_TMP_ByPurchTableId(_purchTable_id);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchLine_TMP_ByPurchTableId: " + ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Alle linier på Kreditorfakturaen
        /// </summary>
        public static DataTable GetPurchLine_ByPurchTableId(int _purchTable_id)
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    dt = objD.GetPurchLine_ByPurchTableId(_purchTable_id);

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchLine_ByPurchTableId: " + ex.Message);
                }
            }
            return dt;
        }
         public static DataTable  GetPurchLine_TMP_structure()
        {
            LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            DataTable dt = new DataTable();
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // Returns a PurchLine_TMP table with zero rows but all its columns.
                    dt = objD.GetPurchLine_TMP_structure();

                }
                catch (Exception ex)
                {
                    string res = ex.Message;
                    objWLF.WriteToErrorFile("DBPurchFunc.GetPurchLine_TMP_structure: " + ex.Message);
                }
            }
            return dt;

        }

         public static Boolean  SletSamleVareLinjerPurch_TMP(int _hvd_id, String _samlevarenr)
         {
             Boolean res = false;
             
             using (DBPurch objD = new DBPurch())
             {
                 try
                 {
                     // The inner method prepares its command outside its own try block, so an
                     // error raised there lands in this catch instead; either way the result stays
                     // false.
                     res = objD.SletSamleVareLinjerPurch_TMP(_hvd_id, _samlevarenr);
                 }
                 catch (Exception ex)
                 {
                     // The exception text is written to the error file.
                     string s = ex.Message;
                     new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("DBPurchFunc.SletSamleVareLinjerPurch_TMP: " + ex.Message);
                 }
             }
             return res;
         }



        /// <summary>
        /// Opdatering:
        /// Sletter posten, dvs. i PurchTable og PurchLine, der er gemt midlertidigt (purchTmp)
        /// </summary>
        public static Boolean DeletePurch_TMP(int _Hvd_tmp_id)
        {
            Boolean res = false;
            using (DBPurch objD = new DBPurch())
            {
                try
                {
                    // The inner DeletePurch_TMP catches its own exceptions without logging and
                    // returns false, so a false result here is not written to the log by either
                    // method.
                    res = objD.DeletePurch_TMP(_Hvd_tmp_id);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("DBPurchFunc.DeletePurch_TMP: " + ex.Message);
                    return res;
                }
                return res;
            }
        }


        /// <summary>
        /// Sletter en record med udgangspunkt i bilagsnr, kontonr, bilagstype.
        /// </summary>
        public static bool Delete_krepost_finansposter(String _posttype, int _doc_type, int bilagsnr, String kontonr)
        {
            using (DBPurch purch = new DBPurch())
            {
                try
                {
                    // Returns the inner result directly: true after the two-statement delete batch
                    // ran, false after the inner method logged its error.
                    return purch.Delete_krepost_finansposter(_posttype, _doc_type, bilagsnr, kontonr);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("DBPurchFunc.Delete_krepost_finansposter: " + ex.Message);
                    // Reached only if the inner call throws instead of returning; the message is
                    // logged first.
                    return false;
                }
            }
        }
    }
}
