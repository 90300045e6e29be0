/*
 * Static entry points for document lookups. HasDocumentList runs its own grouped query on the
 * caller's adapter. Most other methods create a db_documents per call, forward to it, log any
 * exception through Log_files.Error_log_email, and return false or an empty DataTable with no
 * columns. The two document_exist overloads with a ref count also report how many rows matched.
 * The four-argument one calls db_documents directly, so its errors reach the caller, while the
 * six-argument one goes through get_documents here, so an error gives a count of 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_documents_func
    {
        /// <summary>
        /// The account numbers of the module that the list belongs to which have documents, with their number of documents.
        /// </summary>
        public static System.Collections.Generic.List<NumberAndCount> HasDocumentList(DocListArchivType list_type, SqlDataAdapter da)
        {
            var list = new System.Collections.Generic.List<NumberAndCount>();
            DataTable dt = new DataTable("Documents");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Gives one NumberAndCount per distinct KontoNr among the active company's documents
            // whose FromModule is DocumentFromModule.Kreditor. Example: three rows for 1001 and
            // one for 2002 give (1001, 3) and (2002, 1). Documents with a NULL KontoNr form one
            // group, whose Number Convert.ToString turns into an empty string. Exceptions are not
            // caught.
            da.SelectCommand.CommandText = "SELECT KontoNr, COUNT(*) AS Antal FROM Documents WHERE Company = @Company AND FromModule = @FromModule GROUP BY KontoNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@FromModule", (int)DocumentFromModule.Kreditor);
            da.Fill(dt);
            foreach (DataRow dr in dt.Rows)
                list.Add(new NumberAndCount() { Number = Convert.ToString(dr["KontoNr"]), Count = Convert.ToInt32(dr["Antal"]) });
            return list;
        }


        /// <summary>
        /// db_documents.mobil_document_exist rethrows, so its errors end up in this catch. They are
        /// logged, and the result is false, the same as when no row matches.
        /// </summary>
        public static bool mobil_document_exist(string mobil_id, SqlDataAdapter da)
        {
            bool b = false;
            
            using (db_documents ld = new db_documents())
            {
                try
                {
                    b = ld.mobil_document_exist(mobil_id, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs mobil_document_exist(string currency) (#db_call)", x, "");

                }
            }
            // Stays false when logging ran.
            return b;
        }

      

        /// <summary>
        /// An error leaves dt as a new table with no columns and no rows, which callers cannot tell
        /// apart from an account with no documents.
        /// </summary>
        public static DataTable get_documents(string _kontoNr, int _fromModule, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_documents ld = new db_documents())
            {
                try
                {
                    dt = ld.get_documents(_kontoNr, _fromModule, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs get_documents() (#db_documents_func)", x, "");

                }
            }
            return dt;
        }

        public static DataTable get_documents(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_documents ld = new db_documents())
            {
                try
                {
                    dt = ld.get_documents(_kontoNr,_fromModule, _fromSubModule,_fromLinkId, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs get_documents() (#db_documents_func)", x, "");

                }
            }
            return dt;
        }

        public static bool document_exist(string _kontoNr, int _fromModule, SqlDataAdapter da)
        {

            bool b = false;

            using (db_documents ld = new db_documents())
            {
                try
                {
                    b = ld.document_exist(_kontoNr, _fromModule, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs document_exist() (#db_documents_func)", x, "");

                }
            }
            return b;
        }

        public static bool document_exist(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, SqlDataAdapter da)
        {

            bool b = false;

            using (db_documents ld = new db_documents())
            {
                try
                {
                    b = ld.document_exist(_kontoNr,_fromModule,_fromSubModule,_fromLinkId, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs document_exist() (#db_documents_func)", x, "");

                }
            }
            return b;
        }

        /// <summary>
        /// As document_exist for the account and module, and gives the number of documents found
        /// in _count.
        /// </summary>
        public static bool document_exist(string _kontoNr, int _fromModule, SqlDataAdapter da, ref int _count)
        {
            using (db_documents ld = new db_documents())
            {
                _count = ld.get_documents(_kontoNr, _fromModule, da).Rows.Count;
            }
            return _count > 0;
        }

        /// <summary>
        /// As document_exist, and gives the number of documents found in _count.
        /// </summary>
        public static bool document_exist(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, SqlDataAdapter da, ref int _count)
        {
            // Goes through this class's get_documents, so an error is logged and yields an empty
            // table. _count then becomes 0 and the result is false.
            _count = get_documents(_kontoNr, _fromModule, _fromSubModule, _fromLinkId, da).Rows.Count;
            return _count > 0;
        }

        /// <summary>
        /// On an error the history is logged and returned as an empty table with no columns.
        /// </summary>
        public static DataTable get_documents_history( int _fromModule, string _fromLinkId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_documents ld = new db_documents())
            {
                try
                {
                    dt = ld.get_documents_history(_fromModule, _fromLinkId, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_documents_func.cs get_documents_history() (#get_documents_history)", x, "");

                }
            }
            return dt;
        }
        
    }
}
