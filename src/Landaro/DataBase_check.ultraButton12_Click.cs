/*
 * Provides the DataBase_check form's buttons that bulk-change data for the active company, rebuild
 * the ReportFiles table, and run or remove debtor and creditor offsets (udligninger). Most
 * handlers first ask for confirmation or a period, then open their own connection or EF context,
 * do the work and report through LandaroMessageBox or a WaitFormSmall progress window. The raw-SQL
 * handlers share one shape: build a SqlCommand, connect, execute, then disconnect and dispose in
 * finally, with errors sent to Log_files.Error_log_email instead of being shown. The offset
 * handlers go account by account and hand each account's rows to FinancialOffsetClasses. They
 * share the form's _runWaitForm and _dtOffsets fields, so one run replaces the other's references.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;

using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Database;
using Landaro.Utilities.EF;
using Landaro.Utilities.EF.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.Loader;
using System.Collections.Generic;
using ToolLib;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro
{
    public partial class DataBase_check : Form
    {
        private void ultraButton12_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Vil du nulstille ReportFiles", "nulstil ReportFiles", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer clr = new clsConnectSqlServer();
                clsSingleQuote clt = new clsSingleQuote();
                // One batch drops the six named default constraints, drops the table and all its
                // rows, recreates it with a primary key on (ReportFile_Id, Company), then re-adds
                // the defaults under the same names. Re-adding the same names lets the next run's
                // DROP CONSTRAINT statements find them. If any named constraint or the table is
                // missing, the batch raises an error and goes to the catch block, and no success
                // message is shown.
                SqlCommand cmd = new SqlCommand("ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [c_by] ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [mailform_id] ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [DF_ReportFiles_from_id_tablename] ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [from_id] ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [DF_ReportFiles_is_sent] ALTER TABLE [dbo].[ReportFiles] DROP CONSTRAINT [DF_ReportFiles_sent_to] DROP TABLE [dbo].[ReportFiles] SET ANSI_NULLS ON SET QUOTED_IDENTIFIER ON SET ANSI_PADDING ON CREATE TABLE [dbo].[ReportFiles]( [ReportFile_Id] [int] IDENTITY(1,1) NOT NULL, [Company] [int] NOT NULL, [GroupName] [nvarchar](50) NULL, [FileName] [nvarchar](50) NULL, [FileData] [varbinary](max) NULL, [CopyOf_id] [int] NULL, [CreatedDate] [datetime] NULL, [sent_to] [nvarchar](100) NULL, [is_sent] [bit] NULL, [from_id] [int] NULL, [from_id_tablename] [nvarchar](50) NULL, [mailform_id] [int] NULL, [c_by] [int] NULL, CONSTRAINT [PK_ReportFiles] PRIMARY KEY CLUSTERED ( [ReportFile_Id] ASC, [Company] ASC )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] SET ANSI_PADDING OFF ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [DF_ReportFiles_sent_to]  DEFAULT ('') FOR [sent_to] ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [DF_ReportFiles_is_sent]  DEFAULT ((0)) FOR [is_sent] ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [from_id]  DEFAULT ((0)) FOR [from_id] ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [DF_ReportFiles_from_id_tablename]  DEFAULT ('') FOR [from_id_tablename] ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [mailform_id]  DEFAULT ((0)) FOR [mailform_id] ALTER TABLE [dbo].[ReportFiles] ADD  CONSTRAINT [c_by]  DEFAULT ((0)) FOR [c_by] ", clr.sqlCon);
                try
                {
                    clr.connect();
                    // Re-attaches the command to clr.sqlCon after connect, so it runs on whatever
                    // connection object is current once the connection is open.
                    cmd.Connection = clr.sqlCon;
                    // ExecuteScalar is used only to run the batch; the DDL returns no value and
                    // the result is ignored.
                    cmd.ExecuteScalar();                    
                    LandaroMessageBox.Show("Tabellen ReportFiles er nu nulstillet", "Nulstil ReportFiles", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    
                }
                catch (Exception ex)
                {
                    // The stamp is made file-name friendly: slashes become underscores, the space
                    // between date and time becomes an underscore, and colons are removed. A
                    // culture that prints "dd/MM/yyyy HH:mm:ss" therefore yields
                    // "dd_MM_yyyy_HHmmss". The same pattern is used by every catch block in this
                    // class.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton12_Click (#Click)", ex, "");
                }
                finally
                {
                    clr.disConnect();
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Udligninger debitor
        /// Vi skal hente alle debitor med åbne poster
        /// En efter en skal vi hente alle debitorposter
        /// </summary>

        #region 06-05-2022 / AUTO
        private void buUdlignAllDebitor_Click(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                string _DatoFelt = "Debpost.Dato";
                UdligningsPostType _DebType = UdligningsPostType.Debitor;
                // Only debtor accounts that still have open posts are returned, so accounts that
                // are fully settled are not visited.
                DataTable _dtKONTOS = db_debitorpost_func.GetAllDebitorWithOpenPosts(conn.da);
                foreach (DataRow rowCur in _dtKONTOS.Rows)
                {
                    string _KontoNr = rowCur["KontoNr"].ToString();
                    // The offsets are loaded into the shared _dtOffsets field for one account at a
                    // time, so it holds only the last account's rows when the loop ends.
                    _dtOffsets = DBUdlignFunc.GetUdligningerByKontoType(_KontoNr, (int)UdligningsPostType.Debitor);
                    // _DatoFelt names the date column as "table.column", for AutoOffSetLoop's use.
                    // The wait form is passed in so the loop can update it while it works.
                    FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, _KontoNr, _DatoFelt, _runWaitForm, _DebType, false);
                }
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Debitor udligninger udført!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Mirrors the debtor handler with creditor posts, the Krepost.Dato column and the Kreditor
        /// post type. Here the wait form is closed after the connection has been disposed rather
        /// than inside the using block.
        /// </summary>
        private void buUdlignAllKreditor_Click(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                string _DatoFelt = "Krepost.Dato";
                UdligningsPostType _DebType = UdligningsPostType.Kreditor;
                // Creditor accounts are selected the same way as debtors: only those with open
                // posts.
                DataTable _dtKONTOS = db_creditorpost_func.GetAllCreditorWithOpenPosts(conn.da);
                foreach (DataRow rowCur in _dtKONTOS.Rows)
                {
                    string _KontoNr = rowCur["KontoNr"].ToString();
                    _dtOffsets = DBUdlignFunc.GetUdligningerByKontoType(_KontoNr, (int)UdligningsPostType.Kreditor);
                    FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, _KontoNr, _DatoFelt, _runWaitForm, _DebType, false);
                }
            }
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            LandaroMessageBox.Show("Kreditor udligninger udført!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region 07-07-2022 / Ny Konto Gateway [OUT]
        private void btn_Vare_Kostpris_model_Click(object sender, EventArgs e)
        {
            // The prompt shows the text the combo box displays, while the update writes its Value,
            // so the two can differ.
            if (LandaroMessageBox.Show("Ønsker du at ændre alle vare til Kostpris model \"" + cbKostPrisModel.Text + "\" i det aktuelle regnskab", "Produktkartotek: Kostpris model", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer clr = new clsConnectSqlServer();
                clsSingleQuote clt = new clsSingleQuote();
                // Every product row of the active company gets the same cost-price model. Rows of
                // other companies are untouched because of the Company filter.
                string _sqlStr = @"UPDATE [dbo].[Vare] SET [KostPrisModel] = @KostPrisModel WHERE Company = @Company;";
                SqlCommand cmd = new SqlCommand(_sqlStr, clr.sqlCon);
                // The cast makes both sides of ?? object-typed. If no value is selected,
                // Value?.ToString() is null, and the column is set to SQL NULL for every product.
                cmd.Parameters.AddWithValue("@KostPrisModel", (object)cbKostPrisModel.Value?.ToString() ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    clr.connect();
                    cmd.Connection = clr.sqlCon;
                    // The UPDATE returns no rows, so ExecuteScalar gives null here. The number of
                    // changed rows is not checked before the success message.
                    cmd.ExecuteScalar();
                    LandaroMessageBox.Show("Alle vare er ændret til Kostpris model \"" + cbKostPrisModel.Text + "\" i det aktuelle regnskab", "Produktkartotek: Kostpris model", MessageBoxButtons.OK, MessageBoxIcon.Question);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_Vare_Kostpris_model_Click (#Click)", ex, "");
                }
                finally
                {
                    clr.disConnect();
                    cmd.Dispose();
                }
            }
        }

        private void btn_Debitor_betalingmaade_Click(object sender, EventArgs e)
        {
            if (LandaroMessageBox.Show("Ønsker du at ændre alle debitor til IndBetalingsId \"" + cbIndbetaling.Text + "\" i det aktuelle regnskab", "Produktkartotek: IndBetalingsId", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                clsConnectSqlServer clr = new clsConnectSqlServer();
                clsSingleQuote clt = new clsSingleQuote();
                // Works like the cost-price update: one statement sets IndBetalingsId on every
                // debtor of GlobalVar.ActiveId.
                string _sqlStr = @"UPDATE [dbo].[Debitor] SET [IndBetalingsId] = @IndBetalingsId WHERE Company = @Company;";
                SqlCommand cmd = new SqlCommand(_sqlStr, clr.sqlCon);
                // An empty selection writes SQL NULL to IndBetalingsId for all of the company's
                // debtors.
                cmd.Parameters.AddWithValue("@IndBetalingsId", (object)cbIndbetaling.Value?.ToString() ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                try
                {
                    clr.connect();
                    cmd.Connection = clr.sqlCon;
                    cmd.ExecuteScalar();
                    LandaroMessageBox.Show("Alle debitor er ændret til IndBetalingsId \"" + cbIndbetaling.Text + "\" i det aktuelle regnskab", "Debitor: IndBetalingsId", MessageBoxButtons.OK, MessageBoxIcon.Question);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_Debitor_betalingmaade_Click (#Click)", ex, "");
                }
                finally
                {
                    clr.disConnect();
                    cmd.Dispose();
                }
            }
        }

        #endregion

        #region 05-09-2022 / Remove Customer Offsets
        private void BtnRemoveCustomerOffset_Click(object sender, EventArgs e)
        {
            // Cleared first so the catch block can tell whether a wait form was created before the
            // failure.
            _runWaitForm = null;
            try
            {
                SelectFromToDates SD = new SelectFromToDates();
                // The dialog opens on the span from the start of last month to today. Both extra
                // check boxes are hidden and unchecked, so only the two dates matter.
                SD.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                SD.dtpListSlutDate.DateTime = DateTime.Today;
                SD.cb_01.Visible = false;
                SD.cb_01.Checked = false;
                SD.cb_02.Visible = false;
                SD.cb_02.Checked = false;
                SD._thisMode = "thismonth";
                DateTime _ft = new DateTime();
                // If GlobalVar.FromYear does not parse, TryParse leaves _ft at DateTime.MinValue,
                // and that is passed as the fiscal-year start.
                DateTime.TryParse(GlobalVar.FromYear, out _ft);
                SD.ThisFiscalYear_start = _ft;

                DialogResult DRR = SD.ShowDialog();
                if (DRR == DialogResult.OK)
                {
                    if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE udligning i den angivet periode?" + Environment.NewLine + "(" + SD.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy") + "-" + SD.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy") + ")") == DialogResult.Yes)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        DateTime _startDate = SD.dtpListStartDate.DateTime.Date;
                        // One day is added so the upper bound is exclusive and covers the whole
                        // last day. A period ending on day D takes posts stamped up to D 23:59:59,
                        // but not D+1 00:00.
                        DateTime _endDate = SD.dtpListSlutDate.DateTime.Date.AddDays(1);
                        using (LandaroFinanceEntities efContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr(nameof(LandaroFinanceEntities))))
                        {
                            _runWaitForm.SetLoaderText("Henter alle debitor.");
                            // All debtors of the active company are loaded at once, active or not.
                            List<Debitor> customers = efContext.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                            foreach (Debitor CustomerItem in customers)
                            {
                                // The label is set only when its text differs, so the text is not
                                // rewritten for every customer.
                                if (_runWaitForm.lWaitText1.Text != "Tjekker for poster.") _runWaitForm.SetLoaderText("Tjekker for poster.");
                                // Gruppe is turned into a string and parsed, so a null or
                                // non-numeric group becomes 0.
                                int.TryParse(Convert.ToString(CustomerItem.Gruppe), out int gruppe);
                                // Only closed posts of this customer that are dated inside the
                                // period are fetched. The query runs against the database once per
                                // customer.
                                List<Debpost> _dtPost = efContext.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == CustomerItem.DebitorNr && w.Closed == true && (w.Dato >= _startDate && w.Dato < _endDate)).ToList();
                                // Customers with no closed posts in the period are skipped, so
                                // RemoveCustomerOffset is never called with an empty list.
                                if (_dtPost.Count > 0)
                                {
                                    FinancialOffsetClasses.RemoveCustomerOffset(_dtPost, _startDate, _endDate, CustomerItem.DebitorNr, gruppe, _runWaitForm, false);
                                }
                            }
                        }
                        // The wait form is closed right away (0), and only after every customer
                        // has been handled.
                        _runWaitForm.CloseWaitForm(0);
                        _runWaitForm.Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                // The wait form exists only if the user confirmed both dialogs, so this check
                // covers failures that happen before it is created.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(0);
                    _runWaitForm.Dispose();
                }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }

        private void BtnRemoveCustomerOffset_Click_old(object sender, EventArgs e)
        {
            _runWaitForm = null;
            try
            {
                SelectFromToDates SD = new SelectFromToDates();
                SD.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                SD.dtpListSlutDate.DateTime = DateTime.Today;
                SD.cb_01.Visible = false;
                SD.cb_01.Checked = false;
                SD.cb_02.Visible = false;
                SD.cb_02.Checked = false;
                SD._thisMode = "thismonth";
                DateTime _ft = new DateTime();
                DateTime.TryParse(GlobalVar.FromYear, out _ft);
                SD.ThisFiscalYear_start = _ft;

                DialogResult DRR = SD.ShowDialog();
                if (DRR == DialogResult.OK)
                {
                    if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE udligning i den angivet periode?" + Environment.NewLine + "(" + SD.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy") + "-" + SD.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy") + ")") == DialogResult.Yes)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        DateTime _startDate = SD.dtpListStartDate.DateTime.Date;
                        DateTime _endDate = SD.dtpListSlutDate.DateTime.Date.AddDays(1);
                        using (LandaroFinanceEntities efContext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr(nameof(LandaroFinanceEntities))))
                        {
                            _runWaitForm.SetLoaderText("Henter alle debitor.");
                            // Here customers, all their debtor posts and all offsets with PostType
                            // 0 are loaded into memory once. After that, matching is done with
                            // LINQ to Objects rather than per-customer queries.
                            List<Debitor> customers = efContext.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                            _runWaitForm.SetLoaderText("Henter alle debitorposter.");
                            List<Debpost> DebPost = efContext.Debpost.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                            _runWaitForm.SetLoaderText("Henter alle udligninger.");
                            List<Udligninger> Udlignings = efContext.Udligninger.Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 0).ToList();
                            foreach (Debitor CustomerItem in customers)
                            {
                                _runWaitForm.SetLoaderText("(" + CustomerItem.DebitorNr + ") Tjekker for udligninger.");
                                // All of the customer's posts are taken here, regardless of date
                                // or Closed state. The period is applied only to the offset
                                // partners further down.
                                List<Debpost> _dtPost = DebPost.Where(w => w.KontoNr == CustomerItem.DebitorNr).ToList();
                                if (_dtPost.Count > 0)
                                {
                                    List<Udligninger> _dtPost_toRemove = new List<Udligninger>();
                                    foreach (Debpost FinancialItem in _dtPost)
                                    {
                                        // These are the offset rows that point at this post. The
                                        // query is deferred, so it is re-evaluated when AddRange
                                        // reads it below.
                                        IEnumerable<Udligninger> _Offsets = Udlignings.Where(x => x.PostRef == FinancialItem.id && x.PostType == 0);
                                        bool OffsetFount = false;

                                        foreach (Udligninger FinancialItemIOffset in _Offsets)
                                        {
                                            // For one offset, every row that shares its
                                            // UdligningRef is joined to its debtor post. Only
                                            // partners whose post date falls outside the period
                                            // are kept.
                                            var OffsetInUdlignings = (from O in Udlignings.Where(x => x.UdligningRef == FinancialItemIOffset.UdligningRef)
                                                                      join P in DebPost
                                                                      on O.PostRef equals P.id
                                                                      select new
                                                                      {
                                                                          Gruppe = O.PostType,
                                                                          Dato = (DateTime?)P.Dato
                                                                      }).Where(f => f.Dato < _startDate || f.Dato >= _endDate).ToList();

                                            // The flag is true when none of the partner posts lie
                                            // outside the period. Each pass through the loop
                                            // overwrites it.
                                            OffsetFount = OffsetInUdlignings.Count() <= 0;
                                        }

                                        // If a post has no offsets, the flag stays false and the
                                        // post is left as it is.
                                        if (OffsetFount)
                                        {
                                            // Reopening the post and zeroing UdlignetBelobRV
                                            // changes tracked entities, so SaveChanges below
                                            // writes them together with the removals.
                                            FinancialItem.Closed = false;
                                            FinancialItem.UdlignetBelobRV = 0;
                                            _dtPost_toRemove.AddRange(_Offsets);
                                        }
                                    }
                                    _runWaitForm.SetLoaderText("(" + CustomerItem.DebitorNr + ") Ophæver udligninger.");
                                    // The changes are saved once per customer rather than once for
                                    // the whole run. An error partway through keeps the customers
                                    // that were already saved.
                                    efContext.Udligninger.RemoveRange(_dtPost_toRemove);
                                    efContext.SaveChanges();
                                    _runWaitForm.SetLoaderText("(" + CustomerItem.DebitorNr + ") Alle udligninger ophævet.");
                                }

                            }
                        }
                        _runWaitForm.CloseWaitForm(0);
                        _runWaitForm.Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(0);
                    _runWaitForm.Dispose();
                }
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }

        private void ultraButton13_Click_old(object sender, EventArgs e)
        {
            if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE udligning?") == DialogResult.Yes)
            {
                using (db_conn conn = new db_conn())
                {
                    // The source is the in-memory customer list filtered to is_active == 1, turned
                    // into a DataTable so the rows can be read by column name.
                    DataTable dtAllDebitor = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(true).Where(w => w.is_active == 1).ToList(), "Debitor");
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    foreach (DataRow Deb in dtAllDebitor.Rows)
                    {
                        string DebitorNr = Deb["DebitorNr"].ToString();
                        DataTable _dtPost = new DataTable();
                        // This fetches all posts on the account, with no period, and both calls
                        // below share the same connection.
                        _dtPost = db_debitorpost_func.get_debitor_poster_on_account_no(DebitorNr, conn.da);
                        if (_dtPost.Rows.Count != 0)
                        {
                            // The offsets are cancelled for the whole account first. After that,
                            // each post's offset rows are deleted by its id.
                            db_debitorpost_func.cancel_all_debpostudligninger(DebitorNr, conn.da, conn.cn);
                            foreach (DataRow PostRow in _dtPost.Rows)
                            {
                                long PostRef = 0;
                                // An id that does not parse leaves PostRef at 0, and the delete is
                                // called with 0.
                                long.TryParse(PostRow["id"].ToString(), out PostRef);
                                db_udlign_func.delete_Udligning_by_PostRef(PostRef, conn.da, conn.cn);
                            }
                        }
                        // The label is updated for every customer, including those with no posts,
                        // so progress keeps moving.
                        _runWaitForm.SetLoaderText("Alle udligninger ophævet.. (deb: " + DebitorNr + ") ");
                    }
                }
                // Called with no argument, after the connection has been disposed. The form is
                // created only if the user confirmed, so it is not null here.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }

        }
        #endregion
    }
}
