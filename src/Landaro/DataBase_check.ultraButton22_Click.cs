/*
 * Holds one-off maintenance actions for a database check form: most button handlers ask for
 * confirmation and then rewrite data directly, either one statement at a time or, for the VAT code
 * swaps, inside one tracked transaction that is committed or rolled back as a whole. Other
 * handlers relink employees to app users, delete every saved grid layout, give items without a
 * location the default one, and export stock per item and location up to a chosen day into a
 * grid-to-Excel dialog. Two grid handlers go together: the layout handler adds unbound decimal
 * columns for the table size grid, and the row handler fills them by turning each KB size text
 * into megabytes. Database errors in the single-statement handlers are passed to
 * Log_files.Error_log_email with a timestamp string, and the form does not stop.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using ToolLib;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        private void ultraButton22_Click(object sender, EventArgs e)
        {
            #region

            // Nothing happens unless the user picks OK. For every AppUsers row that has an
            // employee id, the user's id is then written into that employee's user_id column, so
            // the link ends up on the employee side.
            if (LandaroMessageBox.Show("Vil du flyt linket mellem medarbejder og bruger så brugeren er valg på medarbejderen", "Medarbejder / Brugere", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                string strSQL_Alle_FAKLIN = "SELECT * FROM FAKLIN_tmp ";

                System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection();
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
                // The helper opens the connection and adapter with the FAKLIN_tmp query as its
                // starting command. The command text is replaced below, so that query is never run
                // by this handler.
                DB_ToolBox.Open_DBConnection(strSQL_Alle_FAKLIN, ref cn, ref da, "DataBase_check.cs ultraButton22_Click");

                DataTable dt = new DataTable();
                // The adapter is reused, so parameters from any earlier use are cleared and the
                // command is set to plain text before the AppUsers select is put in.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                string sql = "SELECT * FROM AppUsers";
                da.SelectCommand.CommandText = sql;
                try
                {
                    da.Fill(dt);
                }
                finally
                {
                    // The connection is closed in finally, right after the fill, so it is released
                    // even if the select throws. The updates below each open their own connection.
                    DB_ToolBox.Close_DBConnection(cn, da);
                }

                // When AppUsers has no rows, the loop is skipped and the user sees no message at
                // all.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // ToString on a DBNull cell gives an empty string, so users with a NULL
                        // employee id are skipped the same way as users with an empty one.
                        if (!String.IsNullOrEmpty(dr["MedarbejderId"].ToString()))
                        {
                            // A new connection object and command are built for each user row, and
                            // both are closed and disposed in the finally below, so no connection
                            // stays open from one row to the next.
                            clsConnectSqlServer myDBConnection_a = new clsConnectSqlServer();
                            clsSingleQuote clsSingle_a = new clsSingleQuote();
                            string strInsert_a = "UPDATE [dbo].[Medarbejder] SET [user_id] = @user_id WHERE id = @id;";
                            SqlCommand insert_a = new SqlCommand(strInsert_a, myDBConnection_a.sqlCon);
                            // The parameters map AppUsers.id to Medarbejder.user_id and
                            // AppUsers.MedarbejderId to Medarbejder.id, so each user's id lands on
                            // the employee row it points to.
                            insert_a.Parameters.AddWithValue("@user_id", dr["id"]);
                            insert_a.Parameters.AddWithValue("@id", dr["MedarbejderId"]);
                            try
                            {
                                // The command was built before connect was called, so it is given
                                // the connection again here, after connect has run.
                                myDBConnection_a.connect();
                                insert_a.Connection = myDBConnection_a.sqlCon;
                                insert_a.ExecuteScalar();
                                // This message sits inside the loop, so it appears once for every
                                // employee that is updated, not once for the whole run.
                                LandaroMessageBox.Show("Linket mellem medarbejder er flyttet så brugeren er valg på medarbejderen", "Medarbejder / Brugere", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            catch (Exception exc)
                            {
                                // The timestamp text has its slashes, spaces and colons replaced
                                // or removed before logging. A failure on one employee is logged,
                                // and the loop moves on to the next user.
                                Log_files.Error_log_email("TryCatch",
                                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                          "DataBase_check.cs ultraButton22_Click (#Click)",
                                                          exc,
                                                          "");
                            }
                            finally
                            {
                                myDBConnection_a.disConnect();
                                insert_a.Dispose();
                            }
                        }
                    }
                }
            }
            #endregion
        }

        private void ultraButton23_Click(object sender, EventArgs e)
        {
            #region

            // After confirmation, the relinking of work order employees from voucher number to id
            // is left entirely to _temp_code, called with a null argument. The success message
            // that follows is shown whenever that call returns without throwing.
            if (LandaroMessageBox.Show("Vil du ændre at medarbejder på arbejdsordre fra at være linket på bilagsnr til linket på id på alle regnskaber. ", "Medarbejder Arbejdsordre linket på id", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                _temp_code.Set_wo_head_tmp_employees_id(null);


                LandaroMessageBox.Show("Linket mellem medarbejder og arbejdsoredre er ændret så det linker på id og ikke bilagsnr.", "Medarbejder Arbejdsordre linket på id", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            #endregion
        }

        private void grid_dubletter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region

            // Applies the shared override settings to the duplicates grid. This is its only layout
            // handling.
            ultragrid.set_grid_override_settings(grid_dubletter, true, true, true, false, null, null);

            #endregion
        }

        private void grid_table_sizes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region

            // i counts the visible position of each column shown below, so the six columns appear
            // in this order at positions 1 to 6.
            int i = 0;
            UltraGridBand band = grid_table_sizes.DisplayLayout.Bands[0];
            // Every bound column is hidden first and given the shared header click filter
            // handling. Only the columns unhidden below stay visible, and the raw KB text columns
            // stay hidden.
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                GridFilter.HandleGridFilterHeaderClick(band.Columns[j]);
            }
            #region tableName
            i++;
            band.Columns["tableName"].Header.Caption = "Table Name";
            band.Columns["tableName"].Width = 125;
            band.Columns["tableName"].Header.VisiblePosition = i;
            band.Columns["tableName"].Hidden = false;
            band.Columns["tableName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            #region numberofRows
            i++;
            band.Columns["numberofRows"].Header.Caption = "Number od Rows";
            band.Columns["numberofRows"].Width = 100;
            band.Columns["numberofRows"].Header.VisiblePosition = i;
            band.Columns["numberofRows"].Hidden = false;
            band.Columns["numberofRows"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            #region reservedSize_dec
            i++;
            // The MB column is added as an unbound column only when it is missing, so a second
            // layout pass does not add it twice. grid_table_sizes_InitializeRow fills its value
            // for each row.
            if (!band.Columns.Exists("reservedSize_dec"))
                band.Columns.Add("reservedSize_dec");

            band.Columns["reservedSize_dec"].Header.Caption = "Reserved size (MB)";
            band.Columns["reservedSize_dec"].Width = 100;
            band.Columns["reservedSize_dec"].Header.VisiblePosition = i;
            band.Columns["reservedSize_dec"].Hidden = false;
            band.Columns["reservedSize_dec"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The column is typed as decimal so that values such as 2.048 sort and filter as
            // numbers rather than as text.
            band.Columns["reservedSize_dec"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["reservedSize_dec"].DataType = typeof(decimal);
            #endregion

            #region dataSize_dec
            i++;
            if (!band.Columns.Exists("dataSize_dec"))
                band.Columns.Add("dataSize_dec");

            band.Columns["dataSize_dec"].Header.Caption = "data size (MB)";
            band.Columns["dataSize_dec"].Width = 100;
            band.Columns["dataSize_dec"].Header.VisiblePosition = i;
            band.Columns["dataSize_dec"].Hidden = false;
            band.Columns["dataSize_dec"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["dataSize_dec"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["dataSize_dec"].DataType = typeof(decimal);
            #endregion

            #region indexSize_dec
            i++;
            if (!band.Columns.Exists("indexSize_dec"))
                band.Columns.Add("indexSize_dec");

            band.Columns["indexSize_dec"].Header.Caption = "Index size (MB)";
            band.Columns["indexSize_dec"].Width = 100;
            band.Columns["indexSize_dec"].Header.VisiblePosition = i;
            band.Columns["indexSize_dec"].Hidden = false;
            band.Columns["indexSize_dec"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["indexSize_dec"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["indexSize_dec"].DataType = typeof(decimal);
            #endregion

            #region unusedSize_dec
            i++;
            if (!band.Columns.Exists("unusedSize_dec"))
                band.Columns.Add("unusedSize_dec");

            band.Columns["unusedSize_dec"].Header.Caption = "Unused size (MB)";
            band.Columns["unusedSize_dec"].Width = 100;
            band.Columns["unusedSize_dec"].Header.VisiblePosition = i;
            band.Columns["unusedSize_dec"].Hidden = false;
            band.Columns["unusedSize_dec"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["unusedSize_dec"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["unusedSize_dec"].DataType = typeof(decimal);
            #endregion
            // The shared override settings are applied last, after every column has been set up.
            ultragrid.set_grid_override_settings(grid_table_sizes, true, true, true, false, null, null);

            #endregion
        }

        private void grid_table_sizes_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region

            #region reservedSize_dec
            // Each of the four size conversions has its own try block, so a failure on one column
            // is logged and the other three are still filled.
            try
            {
                // The value starts at 0. If the source cell is missing or its text does not parse,
                // the MB cell gets 0.
                decimal reservedSize_dec = 0;
                if (e.Row.Cells.Exists("reservedSize"))
                    decimal.TryParse(System.Convert.ToString(e.Row.Cells["reservedSize"].Value).Replace("KB", "").Trim(), out reservedSize_dec);

                if (e.Row.Cells.Exists("reservedSize_dec"))
                    e.Row.Cells["reservedSize_dec"].Value = reservedSize_dec / 1000;
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "DataBase_check.cs grid_table_sizes_InitializeRow (#reservedSize)",
                                          exc,
                                          "");
            }
            #endregion

            #region dataSize_dec
            try
            {
                // Works the same way as the reserved size: "512 KB" parses to 512, and 0.512 is
                // stored in dataSize_dec.
                decimal dataSize_dec = 0;
                if (e.Row.Cells.Exists("dataSize"))
                    decimal.TryParse(System.Convert.ToString(e.Row.Cells["dataSize"].Value).Replace("KB", "").Trim(), out dataSize_dec);

                if (e.Row.Cells.Exists("dataSize_dec"))
                    e.Row.Cells["dataSize_dec"].Value = dataSize_dec / 1000;
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "DataBase_check.cs grid_table_sizes_InitializeRow (#dataSize)",
                                          exc,
                                          "");
            }
            #endregion

            #region indexSize_dec
            try
            {
                // Works the same way for the index size: the KB text is parsed, defaults to 0 on
                // failure, and is divided by 1000.
                decimal indexSize_dec = 0;
                if (e.Row.Cells.Exists("indexSize"))
                    decimal.TryParse(System.Convert.ToString(e.Row.Cells["indexSize"].Value).Replace("KB", "").Trim(), out indexSize_dec);

                if (e.Row.Cells.Exists("indexSize_dec"))
                    e.Row.Cells["indexSize_dec"].Value = indexSize_dec / 1000;
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "DataBase_check.cs grid_table_sizes_InitializeRow (#indexSize)",
                                          exc,
                                          "");
            }
            #endregion

            #region unusedSize_dec
            try
            {
                // Works the same way for the unused size, with its own try block so that an error
                // here is logged without affecting the columns already filled.
                decimal unusedSize_dec = 0;
                if (e.Row.Cells.Exists("unusedSize"))
                    decimal.TryParse(System.Convert.ToString(e.Row.Cells["unusedSize"].Value).Replace("KB", "").Trim(), out unusedSize_dec);

                if (e.Row.Cells.Exists("unusedSize_dec"))
                    e.Row.Cells["unusedSize_dec"].Value = unusedSize_dec / 1000;
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "DataBase_check.cs grid_table_sizes_InitializeRow (#unusedSize)",
                                          exc,
                                          "");
            }
            #endregion

            #endregion
        }

        private void ultraButton24_Click(object sender, EventArgs e)
        {
            #region

            // After confirmation, every row of GridLayouts is deleted. The statement has no WHERE
            // clause, so the saved layouts of all companies and users are removed together.
            if (LandaroMessageBox.Show("Ønsker du at slette alle grid layouts på alle regsndkaber ??", "Layout / Grid", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                try
                {
                    // db_conn supplies the connection and adapter and is disposed when the using
                    // block ends. The delete command is created on its connection and run
                    // directly.
                    using (db_conn db = new db_conn())
                    {
                        string strSQL = "DELETE FROM [dbo].[GridLayouts]";
                        db.da.DeleteCommand = db.cn.CreateCommand();
                        db.da.DeleteCommand.CommandText = strSQL;
                        db.da.DeleteCommand.ExecuteNonQuery();

                    }

                    // The success message is reached only when the delete ran without throwing.
                    // Otherwise the catch logs the error and the user sees nothing.
                    LandaroMessageBox.Show("Alle grid layouts er slette", "Layout / Grid", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception exc)
                {
                    Log_files.Error_log_email("TryCatch",
                                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                              "DataBase_check.cs ultraButton24_Click (#Click)",
                                              exc,
                                              "");
                }
            }

            #endregion
        }


        private void bu_change_vat_on_debitor_Click(object sender, EventArgs e)
        {
            #region

            // A db_conn is opened for the whole handler, before the company is checked, and is
            // used only to load the debtor table.
            using (db_conn db = new db_conn())
            {
                // vælg regnskab
                int int_company_code = 0;
                // If the company value is null or does not parse, int_company_code stays 0 and the
                // handler does nothing.
                if (CB_VatCodeCompany.Value != null)
                    int.TryParse(System.Convert.ToString(CB_VatCodeCompany.Value), out int_company_code);

                if (int_company_code > 0)
                {
                    // Both codes start at -1 so that an unset combo box fails the check below. A
                    // value that is present but does not parse is set to 0 by TryParse: that
                    // passes as a source code, but not as a target code, which must be above 0.
                    int offset_vat_from = -1;
                    int offset_vat_to = -1;

                    if (cb_vat_from_sales.Value != null)
                        int.TryParse(System.Convert.ToString(cb_vat_from_sales.Value), out offset_vat_from);

                    if (cb_vat_to_sales.Value != null)
                        int.TryParse(System.Convert.ToString(cb_vat_to_sales.Value), out offset_vat_to);

                    if (offset_vat_from >= 0 && offset_vat_to > 0)
                    {
                        // All debtors of the company are loaded, with active_status.Alle and the
                        // DebitorNr argument passed through to the helper.
                        DataTable debitor_dt = db_debitor_func.get_all_debitor(int_company_code, active_status.Alle, "DebitorNr", db.da);

                        try
                        {
                            // When there are no debtors, no tracking is started and no message is
                            // shown.
                            if (debitor_dt.Rows.Count > 0)
                            {
                                // sæt progress bar 
                                progress_bar.Minimum = 0;
                                // The maximum is the row count minus one. PerformStep is called
                                // once per row, including the first, so the bar moves on every
                                // row.
                                progress_bar.Maximum = debitor_dt.Rows.Count - 1;
                                progress_bar.Value = 0;

                                // Tracking is started before the loop, so every row update made
                                // through GlobalVar.sqlTransactiontrackingConnection and
                                // GlobalVar.Transaction belongs to one unit that is committed
                                // after the loop.
                                SqlTracking.StartTracking();

                                #region loop rows
                                for (int i = 0; i <= debitor_dt.Rows.Count - 1; i++)
                                {
                                    // sæt progress bar 
                                    progress_bar.PerformStep();

                                    int vat_code = 0;
                                    // A Momskode that is empty or does not parse gives 0, so such
                                    // rows match a source code of 0.
                                    int.TryParse(debitor_dt.Rows[i]["Momskode"].ToString(), out vat_code);

                                    // Only rows whose Momskode equals the chosen source code are
                                    // changed. The new code is written to the vat_code column, and
                                    // that row's index is handed to DoUpdateTA.
                                    if (offset_vat_from == vat_code)
                                    {
                                        debitor_dt.Rows[i]["vat_code"] = offset_vat_to;
                                        // AcceptChanges runs over the whole table right after the
                                        // cell is set, before DoUpdateTA is called for row i with
                                        // the id column.
                                        debitor_dt.AcceptChanges();
                                        DbFunctionsAll.DoUpdateTA(debitor_dt, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                }
                                #endregion

                                // The commit runs only after every matching row has been handled,
                                // so all the updates become permanent at once.
                                SqlTracking.CommitTransAction();
                                LandaroMessageBox.Show("Alle debitorer med " + this.cb_vat_from_sales.Text + " er opdateret med momskode " + this.cb_vat_to_sales.Text, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        catch
                        {
                            // Any exception in the loop or in the commit rolls back the tracked
                            // transaction, so none of the earlier row updates are kept. The
                            // exception itself is not logged.
                            SqlTracking.RollBackTracking();
                            LandaroMessageBox.Show("Alle debitorer med " + this.cb_vat_from_sales.Text + " kunne ikke opdateres!" + "\n\n" + "Ingen er blevet opdateret!", "Fejl", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Mirrors the debtor handler for creditors, using the purchase combo boxes and the
        /// purchase progress bar. Here the company is checked before db_conn is opened.
        /// </summary>
        private void bu_change_vat_on_kreditor_Click(object sender, EventArgs e)
        {
            #region
            // vælg regnskab
            int int_company_code = 0;
            if (CB_VatCodeCompany.Value != null)
                int.TryParse(System.Convert.ToString(CB_VatCodeCompany.Value), out int_company_code);

            if (int_company_code > 0)
            {
                using (db_conn db = new db_conn())
                {
                    // Same rule as for debtors: an unset box leaves -1, and a target code must be
                    // above 0.
                    int offset_vat_from = -1;
                    int offset_vat_to = -1;

                    if (cb_vat_from_purch.Value != null)
                        int.TryParse(System.Convert.ToString(cb_vat_from_purch.Value), out offset_vat_from);

                    if (cb_vat_to_purch.Value != null)
                        int.TryParse(System.Convert.ToString(cb_vat_to_purch.Value), out offset_vat_to);

                    if (offset_vat_from >= 0 && offset_vat_to > 0)
                    {
                        // The table is loaded from the creditor helper with KreditorNr, even
                        // though the variable keeps the debtor name. It is read from Momskode and
                        // written to vat_code just as in the debtor handler.
                        DataTable debitor_dt = db_creditor_func.get_all_creditor(int_company_code, active_status.Alle, "KreditorNr", db.da);

                        try
                        {
                            if (debitor_dt.Rows.Count > 0)
                            {
                                // sæt progress bar 
                                progress_bar_purch.Minimum = 0;
                                progress_bar_purch.Maximum = debitor_dt.Rows.Count - 1;
                                progress_bar_purch.Value = 0;

                                // All matching creditor rows are updated inside one tracked
                                // transaction, which is committed after the loop.
                                SqlTracking.StartTracking();

                                #region loop rows
                                for (int i = 0; i <= debitor_dt.Rows.Count - 1; i++)
                                {
                                    // sæt progress bar 
                                    progress_bar_purch.PerformStep();

                                    int vat_code = 0;
                                    int.TryParse(debitor_dt.Rows[i]["Momskode"].ToString(), out vat_code);

                                    if (offset_vat_from == vat_code)
                                    {
                                        debitor_dt.Rows[i]["vat_code"] = offset_vat_to;
                                        debitor_dt.AcceptChanges();
                                        DbFunctionsAll.DoUpdateTA(debitor_dt, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                }
                                #endregion

                                SqlTracking.CommitTransAction();
                                LandaroMessageBox.Show("Alle kreditor med " + this.cb_vat_from_purch.Text + " er opdateret med momskode " + this.cb_vat_to_purch.Text, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        catch
                        {
                            // A failure rolls back every creditor update made in this run, and the
                            // user is told that none were updated.
                            SqlTracking.RollBackTracking();
                            LandaroMessageBox.Show("Alle kreditor med " + this.cb_vat_from_purch.Text + " kunne ikke opdateres!" + "\n\n" + "Ingen er blevet opdateret!", "Fejl", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            #endregion
        }

        private void ultraButton25_Click(object sender, EventArgs e)
        {
            // Runs the sales order header id routine from _temp_code straight away, with the
            // arguments false, 0 and 10 and no confirmation prompt.
            _temp_code.SetSoHeaderId(false, 0, 10);
        }

        private void ultraButton26_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du opdatere Vare med Std.lagersted null med Standard lagersted", "Vare med lagersted null", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                #region
                clsConnectSqlServer myDBConnection_a = new clsConnectSqlServer();
                clsSingleQuote clsSingle_a = new clsSingleQuote();

                // The inventory settings for the active company and current user have to be loaded
                // first, because default_location is read from them on the next lines.
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Only items in the active company whose Lokation is NULL or empty are changed.
                // Items that already have a location keep it.
                string strInsert_a = "UPDATE [dbo].[Vare] SET [Lokation] = @location WHERE [Company] = @company AND (Lokation IS NULL OR Lokation = '')";
                SqlCommand insert_a = new SqlCommand(strInsert_a, myDBConnection_a.sqlCon);
                // The default location is sent as text, matching the string comparison with '' in
                // the WHERE clause.
                insert_a.Parameters.AddWithValue("@location", inventory_settings.default_location.ToString());
                insert_a.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                try
                {
                    myDBConnection_a.connect();
                    insert_a.Connection = myDBConnection_a.sqlCon;
                    // Runs the update. The connection is given to the command again after connect
                    // and is closed, and the command disposed, in the finally below.
                    insert_a.ExecuteScalar();
                    LandaroMessageBox.Show("Vare med Std.lagersted null er opdateret med standard lagersted", "Vare med lagersted null", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception exc)
                {
                    Log_files.Error_log_email("TryCatch",
                                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                              "DataBase_check.cs ultraButton26_Click (#Click)",
                                              exc,
                                              "");
                }
                finally
                {
                    myDBConnection_a.disConnect();
                    insert_a.Dispose();
                }
                #endregion
            }

        }

        private void ultraButton27_Click(object sender, EventArgs e)
        {
            #region
            DateTime date;
            date = new DateTime();
            // If the text does not parse as a date, TryParse sets date to DateTime.MinValue, and
            // the report runs up to the day after that.
            DateTime.TryParse(cbInvetoryDate.Text, out date);

            // The cutoff is the day after the chosen date, written as yyyyMMdd digits, so the
            // strict trans_date < @date_to tests below include every transaction on the chosen day
            // itself.
            string dt = date.AddDays(1).ToString("yyyyMMdd");

            #region db
            // The form-level cn and da are opened with defaultSQL. The select text and parameters
            // are replaced before the fill.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs ultraButton27_Click");
            #endregion

            DataTable dt_StockTransaction = new DataTable("InvenTransactions");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // The query groups transactions by item and location for the active company, counting
            // only items whose Lagerkode is not 0. Correlated sub-selects sum the quantities for
            // line_status 0, 1 and 2 up to the cutoff, all with the index hint
            // idx_inven_sum_update.
            da.SelectCommand.CommandText = "SELECT M.item_number, " +
                                          "Vare.Navn, " +
                                          "M.location_id, " +
                                          "InvenLocation.LocationName, " +

                                          "(SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM [InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 0 " +
                                          " AND [InvenTransactions].[trans_date] < @date_to) AS inventory, " +

                                          "(SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 1 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) AS delivered, " +

                                          "(SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 2 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) AS received, " +

                                          "((SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 0 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) - " +

                                          "(((SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 1 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) * -1) - " +

                                          "(SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 2 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to))) AS sum, " +

                                          "((SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 0 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) - " +

                                          "(((SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 1 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to) * -1) - " +

                                          "(SELECT ISNULL(SUM([quantity]), 0) " +
                                          "FROM[InvenTransactions] WITH(INDEX(idx_inven_sum_update)) " +
                                          "WHERE [InvenTransactions].[Company] = @company " +
                                          "AND [InvenTransactions].[item_number] = M.item_number " +
                                          "AND [InvenTransactions].[location_id] = M.location_id " +
                                          "AND [InvenTransactions].[line_status] = 2 " +
                                          "AND [InvenTransactions].[trans_date] < @date_to))) * -1 AS Negative_sum, " +
                                          "@date_text AS DateTo " +
                                          "FROM InvenTransactions AS M INNER JOIN " +
                                          "InvenLocation ON M.Company = InvenLocation.Company AND M.location_id = InvenLocation.id INNER JOIN " +
                                          "Vare ON M.Company = Vare.Company AND M.item_number = Vare.VareNr " +
                                          "WHERE(M.trans_date < @date_to) AND(M.Company = @company) AND(Vare.Lagerkode <> 0 ) " +
                                          "GROUP BY M.item_number, M.location_id, Vare.Navn, InvenLocation.LocationName " +
                                          "ORDER BY M.item_number";
            // @date_to is the yyyyMMdd cutoff string. @date_text is the chosen date itself,
            // returned in the DateTo column of every row.
            da.SelectCommand.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@date_to", dt);
            da.SelectCommand.Parameters.AddWithValue("@date_text", date.Date.ToString());


            try
            {
                // If the fill throws, the connection is closed and the exception is rethrown to
                // the caller. On success it stays open until after the export dialog closes.
                da.Fill(dt_StockTransaction);
            }
            catch
            {
                DB_ToolBox.Close_DBConnection(cn, da);
                throw;
            }

            Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
            grid_to_excel.Text = "Lagerbeholdning pr. dato";
            grid_to_excel.grid_display_name = "Lagerbeholdning pr. dato";

            // The result table is bound to the export form's binding source and shown modally. The
            // form is disposed once the user closes it.
            grid_to_excel.bs_grid_to_excel.DataSource = dt_StockTransaction;
            grid_to_excel.ShowDialog();
            grid_to_excel.Dispose();

            // luk db
            DB_ToolBox.Close_DBConnection(cn, da);

            // After the export, this check form disposes itself, so it closes once the stock
            // report has been shown.
            Dispose();

            #endregion
        }

        private void ultraLabel44_Click(object sender, EventArgs e)
        {

        }
    }
}
