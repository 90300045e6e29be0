/*
 * Wraps each db_addresses data call so that failures are logged instead of thrown. Every public
 * method creates a db_addresses inside a using block and forwards its arguments together with the
 * caller's SqlDataAdapter. For add_address it also forwards the caller's SqlConnection. If the
 * call throws, the exception goes to Log_files.Error_log_email, and the method returns its preset
 * fallback: an empty DataTable for the readers, or 0 for add_address. No state is kept between
 * calls, and nothing has to be called first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    /// <summary>
    /// Each call gets its own db_addresses, which is disposed when the using block ends, so no
    /// instance is shared between calls. The adapter and connection belong to the caller and are
    /// passed through untouched.
    /// </summary>
    public class db_addresses_func
    {
        /// <summary>
        /// The arguments reach db_addresses without any check here, so a null or empty debitor_id
        /// or Addr_type is handled, or not, by db_addresses alone.
        /// </summary>
        public static DataTable get_invoice_addresses(string debitor_id, string Addr_type, SqlDataAdapter da)
        {
            // The empty table is the fallback. When the call throws, the assignment never happens,
            // so the caller gets a table with no columns and no rows rather than null. By the
            // return value alone, a failed query looks like an empty result.
            DataTable MissingDt_new = new DataTable();

            // Only the forwarded call sits inside try. An exception from the db_addresses
            // constructor, or from its Dispose at the end of the block, escapes to the caller
            // without being logged.
            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_invoice_addresses(debitor_id, Addr_type, da);
                }
                catch (Exception err)
                {
                    // The second argument is the current local time as text, with each slash and
                    // space turned into an underscore and each colon removed. Its exact shape
                    // follows the thread culture's date format. After logging, the exception is
                    // swallowed and execution falls through to the return.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_sales_accounting() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// This reader takes only the adapter, so any filtering is up to db_addresses, and it has
        /// the same empty-table fallback.
        /// </summary>
        public static DataTable get_all_countries(SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_all_countries(da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_all_countries() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// It follows the same wrapper pattern; only the forwarded method and the log label change.
        /// </summary>
        public static DataTable get_active_countries(SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_active_countries(da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_active_countries() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// It forwards the adapter alone; on failure the log label names get_all_zip_codes and an
        /// empty table is returned.
        /// </summary>
        public static DataTable get_all_zip_codes(SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_all_zip_codes(da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_all_zip_codes() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// It has the same pattern and fallback as get_all_zip_codes, forwarding to the active-only
        /// variant.
        /// </summary>
        public static DataTable get_all_active_zip_codes(SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_all_active_zip_codes(da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_all_active_zip_codes() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// The id is a string and is handed on unchanged; how it is parsed or bound is decided
        /// inside db_addresses.
        /// </summary>
        public static DataTable get_addresse_by_id(string addresse_id, string Addr_type, SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_addresse_by_id(addresse_id, Addr_type, da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_addresse_by_id() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// The debitor id and address type pass straight through; an exception leaves the empty
        /// fallback table.
        /// </summary>
        public static DataTable get_addresses_by_debitor(string debitor_id, string Addr_type, SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_addresses_by_debitor(debitor_id, Addr_type, da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_addresses_by_debitor() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// This enum-typed overload does the work; the int overload below funnels into it.
        /// </summary>
        public static DataTable get_address_by_type(string owner_id, string Addr_type, Landaro.Utilities.AddresseTypes _AddresseTypes, SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_address_by_type(owner_id, Addr_type, _AddresseTypes, da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_address_by_type() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// Casting an int to an enum never checks the value, so a number with no named
        /// AddresseTypes member is not rejected here. For example, 99 arrives at the enum overload
        /// as (AddresseTypes)99.
        /// </summary>
        public static DataTable get_address_by_type(string owner_id, string Addr_type, int _AddresseTypes, SqlDataAdapter da) => get_address_by_type(owner_id, Addr_type, (Landaro.Utilities.AddresseTypes)_AddresseTypes, da);

        /// <summary>
        /// Only Addr_type and the adapter are forwarded; failure yields the empty table.
        /// </summary>
        public static DataTable get_all_default_addresses(string Addr_type, SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_all_default_addresses(Addr_type, da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_all_default_addresses() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }

        /// <summary>
        /// Unlike the readers, this one also takes the caller's SqlConnection, which goes to
        /// db_addresses with the row view and type string.
        /// </summary>
        public static int add_address(DataRowView rowView, string type, SqlDataAdapter da, SqlConnection cn)
        {
            // 0 is what the caller sees when add_address throws, because the assignment is skipped
            // and the error is only logged.
            int NewAddressId = 0;

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    NewAddressId = db_addresses.add_address(rowView, type, da, cn);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs add_address() (#db_call)", err, "");
                }
            }

            return NewAddressId;
        }

        /// <summary>
        /// This reader lives with the address helpers but reads job titles, using the same wrapper
        /// pattern and empty-table fallback.
        /// </summary>
        public static DataTable get_all_job_title(SqlDataAdapter da)
        {
            DataTable MissingDt_new = new DataTable();

            using (db_addresses db_addresses = new db_addresses())
            {
                try
                {
                    MissingDt_new = db_addresses.get_all_job_title(da);
                }
                catch (Exception err)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", @"_").Replace(@" ", @"_").Replace(@":", ""), "db_addresses_func.cs get_all_job_title() (#db_call)", err, "");
                }
            }

            return MissingDt_new;
        }
    }
}
