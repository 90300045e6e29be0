/*
 * Moves references to one debitor number over to another number, across many tables, and then
 * deletes the old debitor's rows. This is the data side of merging two debitors within the company
 * in GlobalVar.ActiveId. Each update or delete method builds one parameterized statement or batch
 * and runs it on GlobalVar.sqlTransactiontrackingConnection inside GlobalVar.Transaction, so every
 * change shares one connection and one transaction. Nothing here commits or rolls back that
 * transaction. Each method returns true when its statement ran without an exception, and false
 * when an exception was caught and discarded, so the caller must check every result before
 * committing. The FAKHVD, OPGHVD and ProjHVD methods, their _TMP twins and
 * upd_deb_InvenTransactions also look up the new debitor through db_debitor_func and copy its
 * details into the rows they move.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields and no state of its own. Each method reads the connection, the transaction
    /// and the company id from GlobalVar at the moment it runs, so one instance can serve several
    /// merges as long as GlobalVar points at the wanted connection, transaction and company at each
    /// call.
    /// </summary>
    public class db_debitor_merge : IDisposable
    {
        #region UPDATE

        /// <summary>
        /// Rewrites DebitorNr in AbbKart from debitor_old to debitor_new. Only rows whose Company
        /// equals GlobalVar.ActiveId are touched, so the same number in another company keeps its
        /// rows. The method returns true whenever the UPDATE ran, even if nothing matched. For
        /// example, an old number with no AbbKart rows still yields true.
        /// </summary>
        public bool upd_deb_AbbKart(string debitor_new, string debitor_old)
        {
            string mySql = "";
            // Starts as false, so any path that does not reach the line after ExecuteReader
            // reports failure.
            bool retVal = false;
            // Both numbers are sent as parameter values rather than spliced into the text. A quote
            // inside a debitor number is therefore compared literally and does not end the SQL
            // string.
            mySql = "UPDATE [dbo].[AbbKart] SET " +
                    "[DebitorNr] = @debitor_new " +
                    "WHERE DebitorNr = @debitor_old AND Company = @company";
            // Passing GlobalVar.Transaction enlists the command in the shared transaction.
            // SqlClient requires a command on a connection that has a pending local transaction to
            // carry that transaction; without it, ExecuteReader throws and the method returns
            // false.
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // A null number is replaced by an empty string. A null debitor_old therefore matches
            // rows whose DebitorNr is the empty string, not rows where it is NULL, and a null
            // debitor_new writes an empty number.
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            // Limits the change to the company selected in GlobalVar.ActiveId. AddWithValue infers
            // the SQL type from the value's runtime type.
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            // Declared outside the try so that finally can reach it. It stays null when
            // ExecuteReader throws, and the null check in finally covers that case.
            SqlDataReader objReader = null;
            // The finally block closes the reader whether or not the UPDATE succeeded. Unless MARS
            // is enabled, a SqlConnection allows only one open reader at a time, so a reader left
            // open would make the next method's command on the same shared connection fail.
            try
            {
                // Assigns the same connection that the constructor already received. The
                // Transaction set in the constructor stays in place.
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // ExecuteReader sends the UPDATE; it returns no rows, and the reader only needs
                // closing. The affected-row count is never read, so the result cannot tell an
                // update of zero rows from one of many.
                objReader = sqlCommand.ExecuteReader();
                // Reached only if ExecuteReader returned without throwing.
                retVal = true;
            }
            catch { retVal = false;}
            finally { if (objReader != null) objReader.Close();}
            // False means the statement threw, for example because of a lost connection or a
            // database error. The empty catch discards the exception itself, so this flag is all
            // the caller learns.
            return retVal;
        }

        /// <summary>
        /// Same pattern as upd_deb_AbbKart, applied to the DebitorNr column of AbbLines. A row
        /// changes only when its DebitorNr equals debitor_old and its Company equals
        /// GlobalVar.ActiveId.
        /// </summary>
        public bool upd_deb_AbbLines(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[AbbLines] SET " +
                    "[DebitorNr] = @debitor_new " +
                    "WHERE DebitorNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Success is judged only by the absence of an exception. True does not mean that
                // any AbbLines row referred to debitor_old.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves debitor addresses by rewriting owner_id. The Type = 'debitor' condition leaves
        /// rows of other types alone even when their owner_id equals debitor_old. For example, a
        /// row with owner_id '1050' and another Type keeps '1050', while a 'debitor' row with
        /// '1050' gets debitor_new.
        /// </summary>
        public bool upd_deb_Addresses(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            // The type literal is part of the SQL text, not a parameter, and the comparison
            // follows the column's collation.
            mySql = "UPDATE [dbo].[Addresses] SET " +
                    "[owner_id] = @debitor_new " +
                    "WHERE Type = 'debitor' AND owner_id = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Same update for CRMContacts, whose column is named DebtorNo rather than DebitorNr. The
        /// parameter names stay the same as in the other methods.
        /// </summary>
        public bool upd_deb_CRMContacts(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[CRMContacts] SET " +
                    "[DebtorNo] = @debitor_new " +
                    "WHERE DebtorNo = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The reader returns no rows; it is opened and then closed in finally so that the
                // shared connection is free again for the next call.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves Deb_values rows from debitor_old to debitor_new. This interacts with del_debitor:
        /// if this method runs first in the same transaction, del_debitor's DELETE on Deb_values
        /// finds nothing left under the old number.
        /// </summary>
        public bool upd_deb_Deb_values(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[Deb_values] SET " +
                    "[DebitorNr] = @debitor_new " +
                    "WHERE DebitorNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // An exception here, for example a key conflict if the table allows only one row
                // per debitor number and company, is caught, and the method returns false.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves Debpost rows by rewriting KontoNr. No type or module filter is applied, so each
        /// Debpost row of the active company whose KontoNr equals debitor_old is changed.
        /// </summary>
        public bool upd_deb_Debpost(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[Debpost] SET " +
                    "[KontoNr] = @debitor_new " +
                    "WHERE KontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // As in the other single-table methods, the result is true even if debitor_old had
                // no Debpost rows.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Same KontoNr update as upd_deb_Debpost, applied to DebpostRykker. The two tables change
        /// only through separate calls, each with its own result.
        /// </summary>
        public bool upd_deb_DebpostRykker(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[DebpostRykker] SET " +
                    "[KontoNr] = @debitor_new " +
                    "WHERE KontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves DebRenteRykkerHist rows by rewriting DebitorNr, filtered only by the old number
        /// and the active company.
        /// </summary>
        public bool upd_deb_DebRenteRykkerHist(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[DebRenteRykkerHist] SET " +
                    "[DebitorNr] = @debitor_new " +
                    "WHERE DebitorNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // A failure here leaves earlier updates in GlobalVar.Transaction in place until
                // the caller commits or rolls back. The false result is the only signal.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Rewrites Kontolink in DocHistory, but only for rows with TableLink = 0. A row with
        /// another TableLink value keeps its Kontolink even when that value equals debitor_old.
        /// </summary>
        public bool upd_deb_DocHistory(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            // TableLink = 0 is written into the SQL text, so that filter does not vary between
            // calls.
            mySql = "UPDATE [dbo].[DocHistory] SET " +
                    "[Kontolink] = @debitor_new " +
                    "WHERE TableLink = 0 AND Kontolink = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// The first argument is the number written into KontoNr and the second is the number
        /// searched for, in the same order as debitor_new and debitor_old elsewhere. Only Documents
        /// rows with FromModule = 1 in the active company are changed.
        /// </summary>
        public bool upd_deb_Documents(string main_creditor, string sub_creditor)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[Documents] SET " +
                    "[KontoNr] = @main_creditor " +
                    "WHERE FromModule = 1 AND KontoNr = @sub_creditor AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // A null argument becomes an empty string, as in the other methods.
            sqlCommand.Parameters.AddWithValue("@main_creditor", main_creditor ?? "");
            sqlCommand.Parameters.AddWithValue("@sub_creditor", sub_creditor ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Re-points FAKHVD rows in two column groups, FakKunde* and LevKunde*, each matched on its
        /// own number column. When debitor_new is found by the lookup, the matched groups also
        /// receive its name, contact, addresses, postcode, town and group, so the rows stop
        /// carrying the old debitor's details.
        /// </summary>
        public bool upd_deb_FAKHVD(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            // db_conn only supplies its da to the lookup. It is disposed when this block ends,
            // after the update has run; the update itself goes through the shared transaction
            // connection.
            using (db_conn conn = new db_conn())
            {
                // Looks up debitor_new, the number being kept. Only the first row of the result is
                // used. This call sits outside the try, so an exception here leaves the method
                // instead of becoming false.
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                // Chooses the SQL by whether the lookup found a row. The same test before the
                // parameters must give the same answer, because the full statements name @navn,
                // @kontakt and the others, and SQL Server rejects a statement that uses a
                // parameter that was never added.
                if (dt.Rows.Count != 0)
                {
                    // In this group, FakKundeFinansKonto and FakKundeDim are cleared to empty
                    // strings rather than copied, and FakKundeLand is filled from the looked-up
                    // land.
                    mySql1 = "UPDATE [dbo].[FAKHVD] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    // The LevKunde* group has its own WHERE on LevKundeNr, so a row is changed
                    // here independently of its FakKundeNr. This group sets no land, FinansKonto
                    // or Dim column.
                    mySql2 = "UPDATE [dbo].[FAKHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    // Without a lookup row, only the two number columns change. Name and address
                    // columns keep the values they held under the old debitor.
                    mySql1 = "UPDATE [dbo].[FAKHVD] SET " +
                                      "[FakKundeNr] = @debitor_new " +
                                    "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[FAKHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // Both UPDATEs go to the server as one batch, separated by their trailing
                // semicolons, and share one parameter set. Example: with debitor_old '1050' and
                // debitor_new '1001', a row with FakKundeNr '1050' and LevKundeNr '2000' is
                // changed only by the first statement, while a row with both set to '1050' is
                // changed by both.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                // Must stay in step with the test that chose the SQL; both read dt.Rows.Count,
                // which does not change in between.
                if (dt.Rows.Count != 0)
                {
                    // Values are turned into text with ToString, so a NULL column (DBNull) becomes
                    // an empty string. The columns Navn, Kontakt, Adresse1, Adresse2, PostNr,
                    // Bynavn, Land and Gruppe must exist in the returned table, or indexing throws
                    // outside the try.
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    // The stored Land value is not written as it is. It goes through
                    // DBLandFunc.get_county_name, and a null result is written as an empty string.
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    // A failure in either statement of the batch that raises an exception during
                    // ExecuteReader makes the method return false.
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            // True once the batch was sent without an exception. The row counts of the two
            // statements are not read.
            return retVal;
        }

        /// <summary>
        /// Performs the same two-statement update as upd_deb_FAKHVD, against FAKHVD_TMP, with its
        /// own lookup of debitor_new. Calling one of the two methods does not touch the other
        /// table.
        /// </summary>
        public bool upd_deb_FAKHVD_TMP(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                // As in upd_deb_FAKHVD, this test and the one before the parameters must agree,
                // because the address parameters are added only when a lookup row exists.
                if (dt.Rows.Count != 0)
                {
                    mySql1 = "UPDATE [dbo].[FAKHVD_TMP] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[FAKHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    mySql1 = "UPDATE [dbo].[FAKHVD_TMP] SET " +
                                  "[FakKundeNr] = @debitor_new " +
                                "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[FAKHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // Joins the two statements into one batch run inside the shared transaction.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    // Land goes through DBLandFunc.get_county_name here too, with null written as
                    // an empty string.
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Moves InvenTransactions rows with line_action = 0 by rewriting account. Rows with any
        /// other line_action keep their account even when it equals debitor_old. When debitor_new
        /// is found, account_name is also set to that debitor's Navn.
        /// </summary>
        public bool upd_deb_InvenTransactions(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                // With a lookup row, the statement also writes account_name. Without one, only
                // account changes and the old name stays on the row.
                if (dt.Rows.Count != 0)
                {
                    mySql = "UPDATE [dbo].[InvenTransactions] SET " +
                                  "[account] = @debitor_new " +
                                  ",[account_name] = @navn " +
                            "WHERE line_action = 0 AND account = @debitor_old AND Company = @company;";
                }
                else
                {
                    mySql = "UPDATE [dbo].[InvenTransactions] SET " +
                        "[account] = @debitor_new " +
                      "WHERE line_action = 0 AND account = @debitor_old AND Company = @company;";
                }
                SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    // Only Navn is taken from the first lookup row. A NULL name becomes an empty
                    // string through ToString.
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    // The lookup runs before this point, outside the try; only errors from
                    // executing the UPDATE are turned into false.
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Moves KasseKladde entries whose DType is 'Debitor' by rewriting DKontoNr. Entries with
        /// other DType values keep their DKontoNr even when it holds the same text as debitor_old.
        /// </summary>
        public bool upd_deb_KasseKladde(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            // The extra space before AND in the text has no effect on the statement.
            mySql = "UPDATE [dbo].[KasseKladde] SET " +
                    "[DKontoNr] = @debitor_new " +
                    "WHERE DType = 'Debitor'  AND DKontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Performs the same DType = 'Debitor' update as upd_deb_KasseKladde, applied to
        /// KasseKladdeBogf. Each table is changed by its own call and reports its own result.
        /// </summary>
        public bool upd_deb_KasseKladdeBogf(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[KasseKladdeBogf] SET " +
                    "[DKontoNr] = @debitor_new " +
                    "WHERE DType = 'Debitor'  AND DKontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // True here says only that the statement ran. KasseKladde and KasseKladdeBogf can
                // end up with different outcomes if only one call fails.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Applies the FAKHVD header update to OPGHVD. FakKunde* columns of rows matching
        /// debitor_old get the new number and, when debitor_new is found, its details, with
        /// FinansKonto and Dim cleared. LevKunde* columns get the new number and the same details
        /// except land.
        /// </summary>
        public bool upd_deb_OPGHVD(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                // The lookup goes through conn.da and runs outside the try, so its exceptions
                // reach the caller.
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                if (dt.Rows.Count != 0)
                {
                    mySql1 = "UPDATE [dbo].[OPGHVD] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[OPGHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    // Without a lookup row, only FakKundeNr and LevKundeNr change.
                    mySql1 = "UPDATE [dbo].[OPGHVD] SET " +
                                      "[FakKundeNr] = @debitor_new " +
                                    "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[OPGHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // Sends both statements as one batch with shared parameters.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    // The land value is converted through DBLandFunc.get_county_name, with null
                    // written as an empty string.
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Performs the OPGHVD update on OPGHVD_TMP with an independent lookup. Both tables need
        /// their own call to move the old number everywhere.
        /// </summary>
        public bool upd_deb_OPGHVD_TMP(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                // Must agree with the test before the parameter step, because the detail
                // parameters exist only when a row was found.
                if (dt.Rows.Count != 0)
                {
                    mySql1 = "UPDATE [dbo].[OPGHVD_TMP] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[OPGHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    mySql1 = "UPDATE [dbo].[OPGHVD_TMP] SET " +
                                  "[FakKundeNr] = @debitor_new " +
                                "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[OPGHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // Sends both UPDATEs together on the shared transaction connection.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Moves PosComplaint rows by rewriting DebitorNr within the active company. No other
        /// filter applies.
        /// </summary>
        public bool upd_deb_PosComplaint(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[PosComplaint] SET " +
                    "[DebitorNr] = @debitor_new " +
                    "WHERE DebitorNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The reader is closed in finally before the next method needs the connection.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Same update for PosKasseKart, whose column is DebitorNo.
        /// </summary>
        public bool upd_deb_PosKasseKart(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[PosKasseKart] SET " +
                    "[DebitorNo] = @debitor_new " +
                    "WHERE DebitorNo = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Success means only that no exception occurred, not that a matching PosKasseKart
                // row existed.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Applies the two-group header update to ProjHVD. FakKunde* and LevKunde* columns matching
        /// debitor_old get debitor_new, plus the looked-up details when debitor_new is found.
        /// </summary>
        public bool upd_deb_ProjHVD(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                // Reads debitor_new's details from the first returned row only. Other rows, if
                // any, are ignored.
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                if (dt.Rows.Count != 0)
                {
                    mySql1 = "UPDATE [dbo].[ProjHVD] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[ProjHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    // Without a lookup row, only the two number columns are rewritten.
                    mySql1 = "UPDATE [dbo].[ProjHVD] SET " +
                                      "[FakKundeNr] = @debitor_new " +
                                    "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[ProjHVD] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // One batch, one parameter set, one shared transaction.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Performs the ProjHVD update on ProjHVD_TMP, with its own lookup and its own result.
        /// </summary>
        public bool upd_deb_ProjHVD_TMP(string debitor_new, string debitor_old)
        {
            bool retVal = false;
            using (db_conn conn = new db_conn())
            {
                DataTable dt = db_debitor_func.get_debitor_by_debitor_no(debitor_new, conn.da);
                string mySql1 = "";
                string mySql2 = "";
                // This test and the later parameter test must match, or the full statements run
                // without their detail parameters.
                if (dt.Rows.Count != 0)
                {
                    mySql1 = "UPDATE [dbo].[ProjHVD_TMP] SET " +
                          "[FakKundeNr] = @debitor_new " +
                          ",[FakKundeNavn] = @navn " +
                          ",[FakKundeAtt] = @kontakt " +
                          ",[FakKundeAdr1] = @adresse1 " +
                          ",[FakKundeAdr2] = @adresse2 " +
                          ",[FakKundePostNr] = @postnr " +
                          ",[FakKundeBy] = @bynavn " +
                          ",[FakKundeLand] = @land " +
                          ",[FakKundeGruppe] = @gruppe " +
                          ",[FakKundeFinansKonto] = '' " +
                          ",[FakKundeDim] = '' " +
                        "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[ProjHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                              ",[LevKundeNavn] = @navn " +
                              ",[LevKundeAtt] = @kontakt " +
                              ",[LevKundeAdr1] = @adresse1 " +
                              ",[LevKundeAdr2] = @adresse2 " +
                              ",[LevKundePostNr] = @postnr " +
                              ",[LevKundeBy] = @bynavn " +
                              ",[LevKundeGruppe] = @gruppe " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                else
                {
                    mySql1 = "UPDATE [dbo].[ProjHVD_TMP] SET " +
                                    "[FakKundeNr] = @debitor_new " +
                                  "WHERE FakKundeNr = @debitor_old AND Company = @company;";
                    mySql2 = "UPDATE [dbo].[ProjHVD_TMP] SET " +
                              "[LevKundeNr] = @debitor_new " +
                            "WHERE LevKundeNr = @debitor_old AND Company = @company;";
                }
                // Combines the two statements into one command text.
                SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
                sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
                sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                if (dt.Rows.Count != 0)
                {
                    sqlCommand.Parameters.AddWithValue("@navn", dt.Rows[0]["Navn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@kontakt", dt.Rows[0]["Kontakt"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse1", dt.Rows[0]["Adresse1"].ToString());
                    sqlCommand.Parameters.AddWithValue("@adresse2", dt.Rows[0]["Adresse2"].ToString());
                    sqlCommand.Parameters.AddWithValue("@postnr", dt.Rows[0]["PostNr"].ToString());
                    sqlCommand.Parameters.AddWithValue("@bynavn", dt.Rows[0]["Bynavn"].ToString());
                    sqlCommand.Parameters.AddWithValue("@land", DBLandFunc.get_county_name(dt.Rows[0]["Land"].ToString()) ?? "");
                    sqlCommand.Parameters.AddWithValue("@gruppe", dt.Rows[0]["Gruppe"].ToString());
                }
                SqlDataReader objReader = null;
                try
                {
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    objReader = sqlCommand.ExecuteReader();
                    retVal = true;
                }
                catch { retVal = false; }
                finally { if (objReader != null) objReader.Close(); }
            }
            return retVal;
        }

        /// <summary>
        /// Rewrites relation in TextArchiv only for rows with modul 'Salg' and Form 'Debitor'. Both
        /// conditions must hold, so texts filed under another modul or Form keep debitor_old.
        /// </summary>
        public bool upd_deb_TextArchiv(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[TextArchiv] SET " +
                    "[relation] = @debitor_new " +
                    "WHERE modul = 'Salg' AND Form = 'Debitor' AND relation = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // As in the other methods, the reader carries no rows and is closed in finally.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Same update for ServiceKartotek, whose column is DebitorNo.
        /// </summary>
        public bool upd_deb_ServiceKartotek(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[ServiceKartotek] SET " +
                    "[DebitorNo] = @debitor_new " +
                    "WHERE DebitorNo = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves Udligninger rows with PostType = 0 by rewriting KontoNr. Rows with another
        /// PostType keep their KontoNr even when it equals debitor_old.
        /// </summary>
        public bool upd_deb_Udligninger(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[Udligninger] SET " +
                    "[KontoNr] = @debitor_new " +
                    "WHERE PostType = 0 AND KontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Errors are turned into false by the catch; the row count is not checked.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Performs the same PostType = 0 update as upd_deb_Udligninger, applied to UdlignKladde.
        /// </summary>
        public bool upd_deb_UdlignKladde(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[UdlignKladde] SET " +
                    "[KontoNr] = @debitor_new " +
                    "WHERE PostType = 0 AND KontoNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // True even when no UdlignKladde row matched the old number.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        /// <summary>
        /// Moves Varepost rows by rewriting KundeNr within the active company.
        /// </summary>
        public bool upd_deb_Varepost(string debitor_new, string debitor_old)
        {
            string mySql = "";
            bool retVal = false;
            mySql = "UPDATE [dbo].[Varepost] SET " +
                    "[KundeNr] = @debitor_new " +
                    "WHERE KundeNr = @debitor_old AND Company = @company";
            SqlCommand sqlCommand = new SqlCommand(mySql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_new", debitor_new ?? "");
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Like every update here, this runs inside GlobalVar.Transaction, so its change
                // becomes permanent only when that transaction is committed elsewhere.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            return retVal;
        }

        #endregion

        #region DELETE
        /// <summary>
        /// Deletes debitor_old's row from Debitor and its rows from Deb_values in the active
        /// company, as one two-statement batch on the shared transaction. It does not look at the
        /// other tables, so rows there that still carry debitor_old keep that number after this
        /// call.
        /// </summary>
        public bool del_debitor(string debitor_old)
        {
            string mySql1 = "";
            string mySql2 = "";
            bool retVal = false;
            // Only rows of the active company are deleted, so the same number in another company
            // keeps its Debitor row.
            mySql1 = "DELETE " +
                    "FROM [dbo].[Debitor] " +
                   "WHERE DebitorNr = @debitor_old AND Company = @company;";
            // If upd_deb_Deb_values ran earlier in the same transaction, those rows already carry
            // debitor_new and this DELETE finds nothing. Otherwise the old value rows are removed
            // here.
            mySql2 = "DELETE " +
                    "FROM [dbo].[Deb_values] " +
                   "WHERE DebitorNr = @debitor_old AND Company = @company;";
            // Only @debitor_old and @company are needed, because neither statement refers to a new
            // number. A null debitor_old becomes an empty string, which matches only rows with an
            // empty DebitorNr.
            SqlCommand sqlCommand = new SqlCommand(mySql1 + mySql2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            sqlCommand.Parameters.AddWithValue("@debitor_old", debitor_old ?? "");
            sqlCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            SqlDataReader objReader = null;
            try
            {
                sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Runs both DELETEs. The result is true even when no row matched, for example when
                // the old number was already gone.
                objReader = sqlCommand.ExecuteReader();
                retVal = true;
            }
            catch { retVal = false; }
            finally { if (objReader != null) objReader.Close(); }
            // False means the batch threw an exception and the exception was discarded. The caller
            // decides whether to roll back GlobalVar.Transaction.
            return retVal;
        }
        #endregion

        #region Dispose AND destructor
        /// <summary>
        /// Has an empty body. The class owns no connection or other resource, and each method
        /// closes its own reader before returning.
        /// </summary>
        protected void Dispose(bool disposing)
        {

        }

        /// <summary>
        /// Lets callers wrap an instance in using. It releases nothing and does not call
        /// GC.SuppressFinalize, so the finalizer below still runs when the instance is collected.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs on the finalizer thread when the garbage collector reclaims the instance.
        /// </summary>
        ~db_debitor_merge()
        {
            // Passes false, the conventional signal that only unmanaged state may be touched.
            // Dispose(bool) has nothing to release on either path.
            Dispose(false);
        }
        #endregion
    }
}
