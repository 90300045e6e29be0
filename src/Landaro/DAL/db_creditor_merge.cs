/*
 * Moves references from one creditor number to another across a set of tables, scoped to the
 * active company, and can then renumber or delete the creditor row itself. Each update or delete
 * method runs one parameterized batch on GlobalVar.sqlTransactiontrackingConnection inside
 * GlobalVar.Transaction. It returns true when execution raised no exception. Nothing here opens,
 * commits or rolls back that transaction, so the caller must start it beforehand and decide on
 * commit after checking the results. The InvenTransactions and PurchTable methods also look up the
 * target creditor's record and copy its name, and for the purchase tables its address, into the
 * rewritten rows.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Windows.Forms;
using ToolLib;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields, so one instance can run any of its methods in any sequence. The IDisposable
    /// implementation releases nothing and only lets callers wrap the object in a using block.
    /// </summary>
    public class db_creditor_merge : IDisposable
    {
        public db_creditor_merge()
        {

        }

        /// <summary>
        /// Repoints address rows owned by sub_creditor to main_creditor. A run that matches zero
        /// rows still returns true, because the result only reflects whether ExecuteReader threw.
        /// </summary>
        public bool upd_cre_Addresses(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            // The Type literal limits the change to creditor addresses, so addresses of any other
            // owner type that share the same owner_id text keep their owner.
            Sql = "UPDATE [dbo].[Addresses] SET [owner_id] = @main_creditor WHERE Type = 'kreditor' AND owner_id = @sub_creditor AND Company = @company";

            bool bOk = false;

            // Passing GlobalVar.Transaction is required. SqlClient rejects a command on a
            // connection with a pending local transaction unless that transaction is assigned, and
            // assigning it makes the update part of what the caller commits or rolls back.
            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // A null number is sent as an empty string, so a null sub_creditor matches rows whose
            // owner_id is empty instead of matching none.
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            // ActiveId scopes both the match and the rewrite to the currently selected company.
            // Rows of other companies with the same creditor number are untouched.
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // ExecuteReader is used for a statement that returns no rows. The reader it gives
                // back is empty and exists only to be closed.
                reader = Command.ExecuteReader();
                // Success is set as soon as execution returns. The affected row count is never
                // read, so true does not mean that any row changed.
                bOk = true;
            }
            catch
            {
                // Any exception, including a constraint or connection error, is reduced to false
                // with no message or logging. This method does not roll back, so undoing the
                // earlier work is up to the caller.
                bOk = false;
            }
            finally
            {
                // The reader must be closed before the next command runs on the shared connection,
                // because a SqlConnection without multiple active result sets allows only one open
                // reader.
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Rewrites Kontolink from sub_creditor to main_creditor, but only on DocHistory rows with
        /// TableLink = 1.
        /// </summary>
        public bool upd_cre_DocHistory(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[DocHistory] SET [Kontolink] = @main_creditor WHERE TableLink = 1 AND Kontolink = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                // A false result here does not undo updates already made by other methods in the
                // same transaction; that is left to whoever owns GlobalVar.Transaction.
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Rewrites KontoNr only on Documents rows with FromModule = 2. Rows with another
        /// FromModule that carry the same number are left alone.
        /// </summary>
        public bool upd_cre_Documents(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[Documents] SET [KontoNr] = @main_creditor WHERE FromModule = 2 AND KontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Renames the account on InvenTransactions rows with line_action = 1 from creditor_old to
        /// creditor_new. When creditor_new is found, it also sets account_name to that creditor's
        /// Navn, so the stored name matches the new number.
        /// </summary>
        public bool upd_cre_InvenTransactions(string creditor_new, string creditor_old)
        {
            bool bok = false;

            // The lookup runs through the data adapter of a db_conn, which the using block
            // disposes when the method ends. The lookup sits outside the try, so an exception from
            // it leaves the method instead of returning false.
            using (db_conn dbcon = new db_conn())
            {
                DataTable info_table = db_creditor_func.get_creditor_by_no(creditor_new, dbcon.da);

                string Sql = "";
                // If creditor_new has no record, only the account column changes, and account_name
                // keeps whatever name the rows already held.
                if (info_table.Rows.Count != 0)
                {
                    Sql = "UPDATE [dbo].[InvenTransactions] SET [account] = @creditor_new " +
                                                              ",[account_name] = @navn " +

                                "WHERE line_action = 1 AND account = @creditor_old AND Company = @company;";

                }
                else
                {
                    Sql = "UPDATE [dbo].[InvenTransactions] SET [account] = @creditor_new " +

                                "WHERE line_action = 1 AND account = @creditor_old AND Company = @company;";
                }

                SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                Command.Parameters.AddWithValue("@creditor_new", creditor_new ?? "");
                Command.Parameters.AddWithValue("@creditor_old", creditor_old ?? "");
                Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // This check must stay in step with the one above. @navn is added exactly when the
                // SQL refers to it, and SQL that mentions an undeclared @navn fails and returns
                // false.
                if (info_table.Rows.Count != 0)
                {
                    // Only the first row of the lookup is used. A DBNull Navn becomes an empty
                    // string through ToString.
                    Command.Parameters.AddWithValue("@navn", info_table.Rows[0]["Navn"].ToString());
                }
                SqlDataReader reader = null;

                try
                {
                    Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    reader = Command.ExecuteReader();
                    bok = true;
                }
                catch
                {
                    bok = false;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return bok;
        }

        /// <summary>
        /// Rewrites DKontoNr on KasseKladde lines whose DType is 'Kreditor'. Lines with any other
        /// DType keep a matching number unchanged.
        /// </summary>
        public bool upd_cre_KasseKladde(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[KasseKladde] SET [DKontoNr] = @main_creditor WHERE DType = 'Kreditor'" +
                   " AND DKontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Applies the same DType = 'Kreditor' filter and rewrite as upd_cre_KasseKladde, but to
        /// KasseKladdeBogf. Both must be called if the two tables are to agree.
        /// </summary>
        public bool upd_cre_KasseKladdeBogf(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[KasseKladdeBogf] SET [DKontoNr] = @main_creditor WHERE DType = 'Kreditor'" +
                   " AND DKontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Unlike the filtered updates above, this one has no type condition. Every Krepost row of
        /// the active company whose KontoNr equals sub_creditor is moved to main_creditor.
        /// </summary>
        public bool upd_cre_Krepost(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[Krepost] SET [KontoNr] = @main_creditor WHERE KontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Moves PurchTable rows from creditor_old to creditor_new on both the FakKunde and
        /// LevKunde column sets. A row where only one of the two numbers equals creditor_old gets
        /// only that set rewritten.
        /// </summary>
        public bool upd_cre_PurchTable(string creditor_new, string creditor_old)
        {
            bool bok = false;

            using (db_conn dbcon = new db_conn())
            {
                // An empty lookup result selects the number-only statements below, and a found
                // record selects the statements that also copy the record's fields.
                DataTable info_table = db_creditor_func.get_creditor_by_no(creditor_new, dbcon.da);

                string Sql = "";
                string Sql2 = "";
                if (info_table.Rows.Count != 0)
                {
                    // Each placeholder here needs a matching AddWithValue below. A placeholder
                    // without one makes the whole batch fail, so neither statement applies and the
                    // method returns false.
                    Sql = "UPDATE [dbo].[PurchTable] SET [FakKundeNr] = @creditor_new " +
                                                             ",[FakKundeNavn] = @navn " +
                                                             ",[FakKundeAtt] = @kontakt " +
                                                             ",[FakKundeAdr1] = @adresse1 " +
                                                             ",[FakKundeAdr2] = @adresse2 " +
                                                             ",[FakKundePostNr] = @postnr " +
                                                             ",[FakKundeBy] = @bynavn " +
                                                             ",[FakKundeLand] = @land " +
                                                             ",[FakKundeGruppe] = @gruppe " +
                                "WHERE FakKundeNr = @creditor_old AND Company = @company;";

                    // The LevKunde statement sets no country column, so @land is used only by the
                    // FakKunde statement.
                    Sql2 = "UPDATE [dbo].[PurchTable] SET [LevKundeNr] = @creditor_new " +
                                                              ",[LevKundeNavn] = @navn " +
                                                              ",[LevKundeAtt] = @kontakt " +
                                                              ",[LevKundeAdr1] = @adresse1 " +
                                                              ",[LevKundeAdr2] = @adresse2 " +
                                                              ",[LevKundePostNr] = @postnr " +
                                                              ",[LevKundeBy] = @bynavn " +
                                                              ",[LevKundeGruppe] = @gruppe " +

                                "WHERE LevKundeNr = @creditor_old AND Company = @company;";

                }
                else
                {
                    // Without a record for creditor_new, only the number columns change, and the
                    // name and address columns keep their previous values.
                    Sql = "UPDATE [dbo].[PurchTable] SET [FakKundeNr] = @creditor_new " +

                                "WHERE FakKundeNr = @creditor_old AND Company = @company;";

                    Sql2 = "UPDATE [dbo].[PurchTable] SET [LevKundeNr] = @creditor_new " +

                                "WHERE LevKundeNr = @creditor_old AND Company = @company;";
                }

                // Both statements go into one batch, and they share the parameter list added
                // below. Sql ends in a semicolon so the two statements stay separate.
                SqlCommand Command = new SqlCommand(Sql + Sql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                Command.Parameters.AddWithValue("@creditor_new", creditor_new ?? "");
                Command.Parameters.AddWithValue("@creditor_old", creditor_old ?? "");
                Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // This must test the same condition as the SQL choice above, so the descriptive
                // parameters exist exactly when the longer statements use them.
                if (info_table.Rows.Count != 0)
                {
                    Command.Parameters.AddWithValue("@navn", info_table.Rows[0]["Navn"].ToString());
                    Command.Parameters.AddWithValue("@kontakt", info_table.Rows[0]["Kontakt"].ToString());
                    Command.Parameters.AddWithValue("@adresse1", info_table.Rows[0]["Adresse1"].ToString());
                    Command.Parameters.AddWithValue("@adresse2", info_table.Rows[0]["Adresse2"].ToString());
                    Command.Parameters.AddWithValue("@postnr", info_table.Rows[0]["PostNr"].ToString());
                    Command.Parameters.AddWithValue("@bynavn", info_table.Rows[0]["Bynavn"].ToString());
                    // The stored Land value is passed through DBLandFunc.get_county_name before it
                    // is saved, and a null result is saved as an empty string.
                    Command.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(info_table.Rows[0]["Land"].ToString()) ?? "");
                    Command.Parameters.AddWithValue("@gruppe", info_table.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader reader = null;

                try
                {
                    Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    reader = Command.ExecuteReader();
                    bok = true;
                }
                catch
                {
                    bok = false;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return bok;
        }
    
        /// <summary>
        /// Runs the same lookup, the same two statements and the same parameter rules as
        /// upd_cre_PurchTable, but against PurchTable_TMP. A change to the column list of one
        /// method is not picked up by the other.
        /// </summary>
        public bool upd_cre_PurchTable_TMP(string creditor_new, string creditor_old)
        {
            bool bok = false;

            using (db_conn dbcon = new db_conn())
            {
                DataTable info_table = db_creditor_func.get_creditor_by_no(creditor_new, dbcon.da);

                string Sql = "";
                string Sql2 = "";
                if (info_table.Rows.Count != 0)
                {
                    Sql = "UPDATE [dbo].[PurchTable_TMP] SET [FakKundeNr] = @creditor_new " +
                                                             ",[FakKundeNavn] = @navn " +
                                                             ",[FakKundeAtt] = @kontakt " +
                                                             ",[FakKundeAdr1] = @adresse1 " +
                                                             ",[FakKundeAdr2] = @adresse2 " +
                                                             ",[FakKundePostNr] = @postnr " +
                                                             ",[FakKundeBy] = @bynavn " +
                                                             ",[FakKundeLand] = @land " +
                                                             ",[FakKundeGruppe] = @gruppe " +

                                "WHERE FakKundeNr = @creditor_old AND Company = @company;";

                    Sql2 = "UPDATE [dbo].[PurchTable_TMP] SET [LevKundeNr] = @creditor_new " +
                                                              ",[LevKundeNavn] = @navn " +
                                                              ",[LevKundeAtt] = @kontakt " +
                                                              ",[LevKundeAdr1] = @adresse1 " +
                                                              ",[LevKundeAdr2] = @adresse2 " +
                                                              ",[LevKundePostNr] = @postnr " +
                                                              ",[LevKundeBy] = @bynavn " +
                                                              ",[LevKundeGruppe] = @gruppe " +

                                "WHERE LevKundeNr = @creditor_old AND Company = @company;";

                }
                else
                {
                    Sql = "UPDATE [dbo].[PurchTable_TMP] SET [FakKundeNr] = @creditor_new " +

                                "WHERE FakKundeNr = @creditor_old AND Company = @company;";

                    Sql2 = "UPDATE [dbo].[PurchTable_TMP] SET [LevKundeNr] = @creditor_new " +

                                "WHERE LevKundeNr = @creditor_old AND Company = @company;";
                }

                // As in upd_cre_PurchTable, the lookup happens before and outside the try, so only
                // the batch itself is guarded.
                SqlCommand Command = new SqlCommand(Sql + Sql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                Command.Parameters.AddWithValue("@creditor_new", creditor_new ?? "");
                Command.Parameters.AddWithValue("@creditor_old", creditor_old ?? "");
                Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (info_table.Rows.Count != 0)
                {
                    Command.Parameters.AddWithValue("@navn", info_table.Rows[0]["Navn"].ToString());
                    Command.Parameters.AddWithValue("@kontakt", info_table.Rows[0]["Kontakt"].ToString());
                    Command.Parameters.AddWithValue("@adresse1", info_table.Rows[0]["Adresse1"].ToString());
                    Command.Parameters.AddWithValue("@adresse2", info_table.Rows[0]["Adresse2"].ToString());
                    Command.Parameters.AddWithValue("@postnr", info_table.Rows[0]["PostNr"].ToString());
                    Command.Parameters.AddWithValue("@bynavn", info_table.Rows[0]["Bynavn"].ToString());
                    Command.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(info_table.Rows[0]["Land"].ToString()) ?? "");
                    Command.Parameters.AddWithValue("@gruppe", info_table.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader reader = null;

                try
                {
                    Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    reader = Command.ExecuteReader();
                    bok = true;
                }
                catch
                {
                    bok = false;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return bok;
        }
    
        /// <summary>
        /// Moves TextArchiv entries to main_creditor only when modul is 'Kob' and Form is
        /// 'Kreditor'. Both literals must match for a row to change.
        /// </summary>
        public bool upd_cre_TextArchiv(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[TextArchiv] SET [relation] = @main_creditor WHERE modul = 'Kob' AND Form = 'Kreditor'" +
                   " AND relation = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Rewrites KontoNr only on Udligninger rows with PostType = 1.
        /// </summary>
        public bool upd_cre_Udligninger(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[Udligninger] SET [KontoNr] = @main_creditor WHERE PostType = 1" +
                   " AND KontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Applies the same PostType = 1 filter as upd_cre_Udligninger, here to UdlignKladde.
        /// </summary>
        public bool upd_cre_UdlignKladde(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[UdlignKladde] SET [KontoNr] = @main_creditor WHERE PostType = 1" +
                   " AND KontoNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Repoints every Vare row of the active company whose LevNr is sub_creditor, with no
        /// further condition.
        /// </summary>
        public bool upd_cre_Vare(string main_creditor, string sub_creditor)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[Vare] SET [LevNr] = @main_creditor WHERE LevNr = @sub_creditor AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Renumbers the creditor row itself from creditor_old to creditor_new. If no row has
        /// creditor_old, nothing changes and the result is still true.
        /// </summary>
        public bool upd_cre_Kreditor(string creditor_new, string creditor_old)
        {
            string Sql = "";

            Sql = "UPDATE [dbo].[Kreditor] SET [KreditorNr] = @creditor_new WHERE [KreditorNr] = @creditor_old AND Company = @company";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            Command.Parameters.AddWithValue("@creditor_new", creditor_new ?? "");
            Command.Parameters.AddWithValue("@creditor_old", creditor_old ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }

        /// <summary>
        /// Deletes the Kreditor row numbered sub_creditor in the active company. Because the delete
        /// runs in the caller's transaction, the row is only gone for good once that transaction
        /// commits, and a rollback restores it together with the reference updates.
        /// </summary>
        public bool del_creditor(string sub_creditor)
        {
            string Sql = "DELETE FROM [dbo].[Kreditor] WHERE KreditorNr = @sub_creditor AND Company = @company;";

            bool bOk = false;

            SqlCommand Command = new SqlCommand(Sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // A null number becomes an empty string, so a call with null deletes only a creditor
            // row with an empty number, if one exists.
            Command.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            Command.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader reader = null;

            try
            {
                Command.Connection = GlobalVar.sqlTransactiontrackingConnection;
                reader = Command.ExecuteReader();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bOk;
        }
    
        #region IDisposable Members

        /// <summary>
        /// The class holds no connection or other resource of its own, so there is nothing to
        /// release for either value of disposing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The finalizer calls Dispose(false), which does nothing. Dispose() does not suppress
        /// finalization, so every instance is still queued for it.
        /// </summary>
        ~db_creditor_merge()
        {
            Dispose(false);
        }

        #endregion
    }
}
