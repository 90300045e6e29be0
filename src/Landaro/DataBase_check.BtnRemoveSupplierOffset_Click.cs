/*
 * Provides the DataBase_check form with bulk maintenance actions, all limited to the company in
 * GlobalVar.ActiveId: clearing udligninger on Kreditor postings, and running single UPDATE
 * statements on Debitor and Kreditor columns. The two date-range handlers get a period from a
 * SelectFromToDates dialog and ask for a second confirmation. They then walk every Kreditor of the
 * company through an Entity Framework context, and the shared _runWaitForm field shows progress.
 * BtnRemoveSupplierOffset_Click passes each Kreditor's matching Krepost rows to
 * FinancialOffsetClasses.RemoveSupplierOffset, while BtnRemoveSupplierOffset_Click_old loads
 * Krepost and Udligninger rows into memory and decides the removals itself. ultraButton14_Click
 * uses the db_conn helpers for every Kreditor with no date limit, and the remaining buttons each
 * run one parameterised UPDATE after an OK/Cancel prompt.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using ToolLib;
using ListConverter = Landaro.Utilities.ListConverter;
using EF_Tools = Landaro.Utilities.EF.EF_Tools;
#endregion

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro
{
    public partial class DataBase_check : Form
    {

        /// <summary>
        /// Handles the date-range removal in two stages. It first collects a period and a Yes from
        /// the user, then loads each Kreditor and queries, per Kreditor, the closed Krepost rows
        /// dated inside the period. Only a Kreditor with at least one such row reaches
        /// RemoveSupplierOffset, so this method neither deletes nor saves anything directly. Any
        /// exception is logged in the catch block and is not shown to the user by this method.
        /// </summary>
        private void BtnRemoveSupplierOffset_Click(object sender, EventArgs e)
        {
            // Clearing the shared field lets the catch block tell whether this run created a wait
            // form. Without it, a form left over from an earlier call could be closed and disposed
            // a second time.
            _runWaitForm = null;
            try
            {
                SelectFromToDates f = new SelectFromToDates();

                // The dialog opens on the start of last month through today, and the user can
                // change both dates before pressing OK.
                f.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                f.dtpListSlutDate.DateTime = DateTime.Today;
                // Both check boxes are hidden and unchecked, so the dialog offers only the two
                // dates. This method never reads cb_01 or cb_02 afterwards.
                f.cb_01.Visible = false;
                f.cb_01.Checked = false;
                f.cb_02.Visible = false;
                f.cb_02.Checked = false;
                f._thisMode = "thismonth";

                DateTime return_date_start;
                // If GlobalVar.FromYear does not parse as a date, TryParse leaves
                // return_date_start at DateTime.MinValue, and that value is what the dialog
                // receives as ThisFiscalYear_start.
                DateTime.TryParse(GlobalVar.FromYear, out return_date_start);
                f.ThisFiscalYear_start = return_date_start;

                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The confirmation text repeats the chosen dates in dd.MM.yyyy form. Anything
                    // other than Yes ends the method with no wait form created and nothing loaded.
                    if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE kreditor udligning i den angivet periode?" + Environment.NewLine + "(" + f.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy") + "-" + f.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy") + ")") == DialogResult.Yes)
                    {
                        // The wait form is created only after both confirmations, so every earlier
                        // exit leaves _runWaitForm null.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();

                        DateTime _startDate = f.dtpListStartDate.DateTime.Date;
                        // The end bound is exclusive and one day past the chosen end date. With an
                        // end day of the 31st, the bound becomes 00:00 of the following day, so
                        // the later test Dato < _endDate still includes postings at any time on
                        // the 31st.
                        DateTime _endDate = f.dtpListSlutDate.DateTime.Date.AddDays(1);
                        // The connection string comes from EF_Tools.ChangeConnStr. The using block
                        // disposes the context both on normal exit and when an exception jumps to
                        // the catch.
                        using (var Context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            _runWaitForm.SetLoaderText("Henter alle kreditor.");
                            // All Kreditor rows of the active company are loaded into a list
                            // before the loop, and each one then triggers its own Krepost query.
                            List<Utilities.EF.Kreditor> Supplier = Context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                            foreach (var SupplierItem in Supplier)
                            {
                                // The label text is set only when it differs, so the wait form is
                                // not updated again for every Kreditor once the text is already
                                // showing.
                                if (_runWaitForm.lWaitText1.Text != "Tjekker for poster.") _runWaitForm.SetLoaderText("Tjekker for poster.");
                                int _groupNo;
                                // Gruppe goes through Convert.ToString before parsing. When the
                                // text is not a whole number, _groupNo stays 0 and 0 is passed on
                                // as the group.
                                int.TryParse(Convert.ToString(SupplierItem.Gruppe), out _groupNo);
                                // This filter runs in the database. It keeps rows of the active
                                // company whose KontoNr equals this KreditorNr, with Closed true
                                // and Dato in [start, end + 1 day).
                                List<Krepost> Krepost_list = Context.Krepost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == SupplierItem.KreditorNr && w.Closed == true && w.Dato >= _startDate && w.Dato < _endDate).ToList();
                                if (Krepost_list.Count > 0)
                                {
                                    // The Krepost rows passed here are tracked by this method's
                                    // context. That context itself is not passed, and the final
                                    // argument is always false from this handler.
                                    Functions.FinancialOffsetClasses.RemoveSupplierOffset(Krepost_list, _startDate, _endDate, SupplierItem.KreditorNr, _groupNo, _runWaitForm, false);
                                }
                            }
                        }
                        // This cleanup runs only on the normal path. A failure inside the loop is
                        // cleaned up by the catch block instead.
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The null test covers exceptions raised before both confirmations, because the
                // wait form does not exist yet at that point.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }
                // The timestamp is DateTime.Now in the current culture's format with slashes and
                // spaces turned into underscores and colons removed. For example, a text shaped
                // like d/M/yyyy h:mm:ss becomes d_M_yyyy_hmmss.
                string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                // The exception is handed to Log_files.Error_log_email together with the timestamp
                // and a location label. The handler then returns normally.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }
        /// <summary>
        /// Uses the same dialog and confirmation as BtnRemoveSupplierOffset_Click but does the
        /// matching in memory. Three queries load the company's Kreditor rows, all its Krepost
        /// rows, and its Udligninger rows with PostType 1. For each Kreditor it filters the closed
        /// Krepost rows in the period, reopens those that pass the OffsetList test, and deletes
        /// their Udligninger rows. It saves once per Kreditor that had rows in the period.
        /// </summary>
        private void BtnRemoveSupplierOffset_Click_old(object sender, EventArgs e)
        {
            _runWaitForm = null;
            try
            {
                SelectFromToDates f = new SelectFromToDates();

                f.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                f.dtpListSlutDate.DateTime = DateTime.Today;
                f.cb_01.Visible = false;
                f.cb_01.Checked = false;
                f.cb_02.Visible = false;
                f.cb_02.Checked = false;
                f._thisMode = "thismonth";

                DateTime return_date_start;
                DateTime.TryParse(GlobalVar.FromYear, out return_date_start);
                f.ThisFiscalYear_start = return_date_start;

                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE kreditor udligning i den angivet periode?" + Environment.NewLine + "(" + f.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy") + "-" + f.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy") + ")") == DialogResult.Yes)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();

                        DateTime _startDate = f.dtpListStartDate.DateTime.Date;
                        DateTime _endDate = f.dtpListSlutDate.DateTime.Date.AddDays(1);
                        using (var Context = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            _runWaitForm.SetLoaderText("Henter alle kreditor.");
                            
                            List<Utilities.EF.Kreditor> Supplier = Context.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                            _runWaitForm.SetLoaderText("Henter alle kreditorposter.");
                            // All Krepost rows of the company are loaded here, not just closed
                            // ones in the period. The join further down needs Krepost rows by id,
                            // and the per-Kreditor filter then narrows this list.
                            List<Krepost> Krepost_list = Context.Krepost.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                            _runWaitForm.SetLoaderText("Henter alle udligninger.");
                            List<Udligninger> Udligninger_list = Context.Udligninger.Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 1).ToList();

                            foreach (var SupplierItem in Supplier)
                            {
                                _runWaitForm.SetLoaderText("(" + SupplierItem.KreditorNr + ") Tjekker for udligninger.");
                                // The same conditions as the database query in
                                // BtnRemoveSupplierOffset_Click are applied here in memory:
                                // matching KontoNr, Closed true, and Dato in [start, end + 1 day).
                                List<Krepost> Krepost_list_filtered = Krepost_list.Where(x => x.KontoNr == SupplierItem.KreditorNr && x.Closed == true && x.Dato >= _startDate && x.Dato < _endDate).ToList();
                                if (Krepost_list_filtered.Count > 0)
                                {
                                    List<Udligninger> DeleteList = new List<Udligninger>();
                                    foreach (var FinancialItem in Krepost_list_filtered)
                                    {
                                        // The result is a deferred query over the in-memory list.
                                        // It is enumerated again by the foreach below and by
                                        // AddRange, and each time it yields the Udligninger rows
                                        // whose PostRef is this posting's id.
                                        var Udligninger_List_filtered = Udligninger_list.Where(x => x.PostRef == FinancialItem.id);
                                        // A posting with no Udligninger rows never enters the
                                        // inner loop, so the flag stays false and the posting is
                                        // left closed.
                                        bool FinancialItem_has_no_income = false;
                                        foreach (var FinancialItemIOffset in Udligninger_List_filtered)
                                        {

                                            // Because PostRef here equals FinancialItem.id, the
                                            // query picks rows whose OffsetRef is this posting's
                                            // id and joins them back to this same Krepost. It
                                            // keeps a row if its CreditNodeId is above 0, or if
                                            // the posting's ClosedDate lies inside the period. A
                                            // null CreditNodeId becomes -1, so that row survives
                                            // only through the date test.
                                            var OffsetList = Udligninger_list.Where(x => x.OffsetRef == FinancialItemIOffset.PostRef)
                                                .Join(Krepost_list, c => c.OffsetRef, p => p.id, (c, p) => new { CreditNodeId = c.CreditNodeId == null ? -1 : (int)c.CreditNodeId, CloseDate = p.ClosedDate }).Where(p => p.CreditNodeId > 0 || (p.CloseDate >= _startDate && p.CloseDate < _endDate)).ToList();


                                            // Every pass computes the same OffsetList, since it
                                            // depends only on this posting's id. The flag
                                            // therefore ends up true only when no row survives the
                                            // filter, for example when CreditNodeId is null and
                                            // ClosedDate falls before _startDate.
                                            FinancialItem_has_no_income = OffsetList.Count() <= 0;
                                        }
                                        if (FinancialItem_has_no_income)
                                        {
                                            // Reopening the posting and zeroing UdlignetBelobRV
                                            // changes tracked entities in the context. These edits
                                            // are written by the SaveChanges call further down,
                                            // together with the deletions.
                                            FinancialItem.Closed = false;
                                            FinancialItem.UdlignetBelobRV = 0;
                                            DeleteList.AddRange(Udligninger_List_filtered);
                                        }
                                    }
                                    _runWaitForm.SetLoaderText("(" + SupplierItem.KreditorNr + ") Ophæver udligninger.");
                                    // RemoveRange and SaveChanges run for each Kreditor that had
                                    // postings in the period, even when DeleteList is empty. In
                                    // that case only the Closed and UdlignetBelobRV edits, if any,
                                    // are saved.
                                    Context.Udligninger.RemoveRange(DeleteList);
                                    Context.SaveChanges();
                                    _runWaitForm.SetLoaderText("(" + SupplierItem.KreditorNr + ") Alle udligninger ophævet.");


                                }
                            }
                        }
                        _runWaitForm.CloseWaitForm();
                        _runWaitForm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }
                string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Removes udligninger for every Kreditor returned by InMemoryLists.Suppliers(), with one
        /// Yes/No prompt and no period. For each KreditorNr it reads that account's postings. If
        /// there are any, it calls cancel_all_krepostudligninger once for the account and then
        /// delete_Udligning_by_PostRef for each posting id. This handler has no catch block, so
        /// exceptions from the helpers propagate out of the event.
        /// </summary>
        private void ultraButton14_Click(object sender, EventArgs e)
        {
            DialogResult dr = PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE kreditor udligning?");
            if (dr == DialogResult.Yes)
            {
                using (var Cons = new db_conn())
                {

                    DataTable dt = new DataTable();

                    // Suppliers() is converted to a DataTable named "Kreditor", and the loop below
                    // reads only its KreditorNr column.
                    dt = ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(), "Kreditor");

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    foreach (DataRow dr_inner in dt.Rows)
                    {
                        string _kreditor_nr = dr_inner["KreditorNr"].ToString();
                        DataTable creditno_poster = new DataTable();
                        creditno_poster = db_creditorpost_func.get_creditor_poster_on_account_no(_kreditor_nr, Cons.da);
                        // A Kreditor with no postings skips both helper calls, but the progress
                        // text below is still updated for it.
                        if (creditno_poster.Rows.Count != 0)
                        {
                            db_creditorpost_func.cancel_all_krepostudligninger(_kreditor_nr, Cons.da, Cons.cn);

                            foreach (DataRow dataRow in creditno_poster.Rows)
                            {
                                long _postId = 0;
                                // When the id text is not a whole number, _postId stays 0 and
                                // delete_Udligning_by_PostRef is still called with 0.
                                long.TryParse(dataRow["id"].ToString(), out _postId);

                                db_udlign_func.delete_Udligning_by_PostRef(_postId, Cons.da, Cons.cn);

                            }
                        }
                        _runWaitForm.SetLoaderText("Alle udligninger ophævet.. (Kre: " + _kreditor_nr + ") ");
                    }
                }
                // The wait form is closed after the using block has disposed Cons, so the form
                // stays visible until the last Kreditor is finished.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Sets InclMoms to 0 on every Debitor row of the active company after an OK/Cancel prompt.
        /// Cancel does nothing.
        /// </summary>
        private void ultraButton15_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du opdatere InclMoms til false i company = " + GlobalVar.ActiveId.ToString(), "InclMoms = false", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                // The company id goes in as the @Company parameter rather than into the SQL text.
                // SQ is created but not used by the command.
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Debitor] SET [InclMoms] = 0 WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    // The connection is assigned again after connect(), so the command runs on
                    // whatever sqlCon holds once the connection is open.
                    iUpdate.Connection = SqlCS.sqlCon;
                    // ExecuteScalar runs the UPDATE but the affected row count is not read, so the
                    // success message appears even when no Debitor row matched the company.
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("InclMoms er sat til false på alle Debitorer i company = " + GlobalVar.ActiveId.ToString(), "InclMoms = false", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    // On failure the user gets no message box here; the error goes only to
                    // Log_files.Error_log_email.
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton15_Click (#Click)", ex, "");
                }
                finally
                {
                    // The finally block disconnects and disposes the command whether the UPDATE
                    // succeeded or threw.
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies each Debitor's Navn into LineText for the active company, row by row in one
        /// statement. A row whose Navn is null ends with a null LineText.
        /// </summary>
        private void ultraButton16_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du opdatere Kassekladde linjetekst til debitornavn i company = " + GlobalVar.ActiveId.ToString(), "Kassekladde linjetekst til debitornavn", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Debitor] SET [LineText] = [Navn] WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Kassekladde linjetekst er sat til debitornavn i company = " + GlobalVar.ActiveId.ToString(), "Kassekladde linjetekst til debitornavn", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton16_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }

        /// <summary>
        /// Does the same Navn-to-LineText copy as ultraButton16_Click, but on the Kreditor table.
        /// </summary>
        private void ultraButton17_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du opdatere Kassekladde linjetekst til kreditornavn i company = " + GlobalVar.ActiveId.ToString(), "Kassekladde linjetekst til kreditornavn", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Kreditor] SET [LineText] = [Navn] WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Kassekladde linjetekst er sat til kreditornavn i company = " + GlobalVar.ActiveId.ToString(), "Kassekladde linjetekst til kreditornavn", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton17_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets is_active to 1 on every Debitor of the active company, using the same prompt,
        /// connect, and finally pattern as ultraButton15_Click.
        /// </summary>
        private void ultraButton18_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du sætte alle debitorer som aktive i company = " + GlobalVar.ActiveId.ToString(), "Debitorer aktive", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Debitor] SET [is_active] = 1 WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Alle debitorer er sat til aktive i company = " + GlobalVar.ActiveId.ToString(), "Debitorer aktive", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton18_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }
        /// <summary>
        /// Sets is_active to 0 on every Debitor of the active company. Rows that were already 0 are
        /// simply rewritten.
        /// </summary>
        private void ultraButton19_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du sætte alle debitorer som inaktive i company = " + GlobalVar.ActiveId.ToString(), "Debitorer inaktive", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Debitor] SET [is_active] = 0 WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Alle debitorer er sat til inaktive i company = " + GlobalVar.ActiveId.ToString(), "Debitorer inaktive", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton19_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }
        /// <summary>
        /// Sets is_active to 1 on every Kreditor of the active company, and its catch passes the
        /// location label "ultraButton18_Click" to the log.
        /// </summary>
        private void ultraButton21_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du sætte alle kreditorer som aktive i company = " + GlobalVar.ActiveId.ToString(), "Kreditorer aktive", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Kreditor] SET [is_active] = 1 WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Alle kreditorer er sat til aktive i company = " + GlobalVar.ActiveId.ToString(), "Kreditorer aktive", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton18_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }
        /// <summary>
        /// Sets is_active to 0 on every Kreditor of the active company, and its catch passes the
        /// location label "ultraButton19_Click" to the log.
        /// </summary>
        private void ultraButton20_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du sætte alle kreditorer som inaktive i company = " + GlobalVar.ActiveId.ToString(), "Kreditorer inaktive", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer SqlCS = new clsConnectSqlServer();
                clsSingleQuote SQ = new clsSingleQuote();
                SqlCommand iUpdate = new SqlCommand("UPDATE [dbo].[Kreditor] SET [is_active] = 0 WHERE (Company = @Company );", SqlCS.sqlCon);
                iUpdate.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    SqlCS.connect();
                    iUpdate.Connection = SqlCS.sqlCon;
                    iUpdate.ExecuteScalar();
                    LandaroMessageBox.Show("Alle kreditorer er sat til inaktive i company = " + GlobalVar.ActiveId.ToString(), "Kreditorer inaktive", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    string date = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", date, "DataBase_check.cs ultraButton19_Click (#Click)", ex, "");
                }
                finally
                {
                    SqlCS.disConnect();
                    iUpdate.Dispose();
                }
            }
        }
    }
}
