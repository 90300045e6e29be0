/*
 * Runs the form's background jobs on BackgroundWorker threads. A loop scans the database every
 * five seconds for locked work orders and purchase orders, turns their stored XML booking settings
 * into entries in shared GlobalVar queues, and then drains those queues together with the report
 * and stock-update queues. Separate workers call the mail queue runner and write the mail
 * service's state to the status bar; the sender starts itself again after it finishes unless it
 * was cancelled or the form is disposed. The scans append to the GlobalVar lists, RunQueues
 * removes entries from the front, and anything that touches controls is marshalled to the UI
 * thread with Invoke. Errors inside a loop pass are logged through Log_files.Error_log_email, and
 * the loop carries on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Utilities.Autobook;
using static Landaro.Utilities.AutoBookEntities;
using static Landaro.MailService.mail_service_functions;

namespace Landaro
{
    public partial class MainformLandaro : System.Windows.Forms.Form
    {
        private void WorkOrderToBook()
        {
            // The whole scan is skipped unless the work-order setting for background posting is
            // on; bw_BigTasksLoop_DoWork calls it once per pass.
            if (Parameters.workorder_settings.wo_to_so_background)
            {
                try
                {
                    // The context is created on each call from the string ChangeConnStr returns
                    // and is disposed at the end, so no tracked entities carry over between
                    // passes.
                    string connectionString = EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities");
                    using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(connectionString))
                    {
                        // Only rows of the active company that are locked with LockedBy "0" and
                        // carry the current user id in m_by are picked, so each session handles
                        // only its own rows. ToList runs the query once, which lets the loop below
                        // call SaveChanges on the same context while it iterates.
                        var workorder = context.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && 
                                                                      w.Locked == true && 
                                                                      w.LockedBy == "0" && 
                                                                      w.m_by == GlobalVar._CurrentUserId)
                                                          .Select(p => new { p.Id, p.print_invoice, p.OIO_invoice, p.PDFviaEmail, p.AutoBookSettings }).ToList();
                        if (workorder.Any())
                        {
                            foreach (var item in workorder)
                            {
                                // A row with settings becomes a queue entry and is left locked; a
                                // row without settings is unlocked instead, so it no longer
                                // matches the query above.
                                if (!string.IsNullOrEmpty(item.AutoBookSettings))
                                {
                                    //Xml String to class
                                    BookWorkOrderList autoBook = new BookWorkOrderList();
                                    // The XML is deserialised into a BookWorkOrderList and
                                    // appended to GlobalVar.WorkOrderToBook, which RunQueues
                                    // drains later in the same pass.
                                    autoBook = XmlTools.XMLToObject<BookWorkOrderList>(item.AutoBookSettings);
                                    GlobalVar.WorkOrderToBook.Add(autoBook);
                                }

                                else
                                {
                                    //Update to locked false
                                    OPGHVD_TMP x = context.OPGHVD_TMP.Where(w => w.Id.Equals(item.Id)).FirstOrDefault();
                                    if (x != null)
                                    {
                                        // Clearing both Locked and LockedBy takes the row out of
                                        // the filter above. SaveChanges runs once per row, so rows
                                        // unlocked before an exception stay unlocked.
                                        x.Locked = false;
                                        x.LockedBy = "";
                                        context.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    // A failure anywhere in the scan, including bad XML on one row, ends the scan
                    // for this pass, and entries already queued stay queued. The timestamp is
                    // DateTime.Now in the current culture's format, with slashes and spaces turned
                    // into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs WorkOrderToBook (#FULL)", ex, "");
                }
            }
        }

        private void PurchaseOrdersToBook()
        {
            // Mirrors WorkOrderToBook for purchase orders. It is gated by the creditor setting,
            // reads PurchTable_TMP with its lower-case id key and fills
            // GlobalVar.PurchaseOrderToBook.
            if (Parameters.creditor_settings.buy_book_purchaseorder_background)
            {
                try
                {
                    string connectionString = EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities");
                    using (LandaroPurchaseOrdersEntities context = new LandaroPurchaseOrdersEntities(connectionString))
                    {
                        var purchaseorders = context.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && 
                                                                               w.Locked == true && 
                                                                               w.LockedBy == "0" && 
                                                                               w.m_by == GlobalVar._CurrentUserId)
                                                                   .Select(p => new { p.id, p.IsPrinted, p.AutoBookSettings }).ToList();

                        if (purchaseorders.Any())
                        {
                            foreach (var item in purchaseorders)
                            {
                                if (!string.IsNullOrEmpty(item.AutoBookSettings))
                                {
                                    //Xml String to class
                                    BookPurchaseOrderList autoBook = new BookPurchaseOrderList();
                                    autoBook = XmlTools.XMLToObject<BookPurchaseOrderList>(item.AutoBookSettings);
                                    GlobalVar.PurchaseOrderToBook.Add(autoBook);
                                }

                                else
                                {
                                    //Update to locked false
                                    PurchTable_TMP x = context.PurchTable_TMP.Where(w => w.id.Equals(item.id)).FirstOrDefault();
                                    if (x != null)
                                    {
                                        x.Locked = false;
                                        x.LockedBy = "";
                                        context.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs PurchaseOrdersToBook (#FULL)", ex, "");
                }
            }
        }

        private void Run_bw_DataImport()
        {
            // RunBg gates this start, as it does both mail workers; when it is false nothing is
            // started.
            if (RunBg)
            {
                // Settings and handlers are applied only while the worker is idle, since a running
                // BackgroundWorker throws on a second RunWorkerAsync. The handlers are attached on
                // each start and removed in bw_DataImport_RunWorkerCompleted.
                if (!bw_DataImport.IsBusy)
                {
                    bw_DataImport.WorkerReportsProgress = true;
                    bw_DataImport.WorkerSupportsCancellation = true;
                    bw_DataImport.DoWork += new DoWorkEventHandler(bw_DataImport_DoWork);
                    bw_DataImport.ProgressChanged += new ProgressChangedEventHandler(bw_DataImport_ProgressChanged);
                    bw_DataImport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_DataImport_RunWorkerCompleted);
                    if (!bw_DataImport.IsBusy) bw_DataImport.RunWorkerAsync();
                }
            }
        }


        private void bw_DataImport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only a run that ended without cancellation and without an error detaches the three
            // handlers and disposes the worker; after a cancelled or failed run they stay
            // attached.
            if (e.Cancelled)
            {
            }
            else
            {
                if (e.Error != null)
                {
                    return;
                }

                if (e.Error == null)
                {
                    bw_DataImport.DoWork -= new DoWorkEventHandler(bw_DataImport_DoWork);
                    bw_DataImport.ProgressChanged -= new ProgressChangedEventHandler(bw_DataImport_ProgressChanged);
                    bw_DataImport.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_DataImport_RunWorkerCompleted);
                    bw_DataImport.Dispose();
                }
            }
        }

        private void bw_DataImport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            //UserState
            object userState = e.UserState;

            //ProgressChanged
            int progressChanged = e.ProgressPercentage;
        }

        /// <summary>
        /// Numbers the messages 1, 2, ... in list order, writing each number back into Id, and
        /// joins them into one text. Example: a single entry with Type "Error", NameLabel "Qty" and
        /// Text "must be positive" gives "1 Error:", a newline, "Qty: must be positive" and a
        /// newline. An empty list returns an empty string.
        /// </summary>
        private string BuildErrorString(List<MsgList> ErrorMsgList)
        {
            string errStr = "";

            int ind = 0;
            foreach (MsgList val in ErrorMsgList)
            {
                // Any existing Id is overwritten, so the caller's list is renumbered as a side
                // effect.
                val.Id = ++ind;

                string str = ind.ToString() + " " + val.Type + ":" + Environment.NewLine + val.NameLabel + ": " + val.Text;
                errStr = errStr + str + Environment.NewLine;
            }

            return errStr;
        }

        /// <summary>
        /// A new worker is built on each call, so the IsBusy check sees a fresh instance. A
        /// still-running earlier worker is not stopped by this; Restart_bw_MailServerSender
        /// disposes the old one first.
        /// </summary>
        private void Start_bw_MailServerSender()
        {
            if (RunBg)
            {
                Initialize_bw_MailServerSender();
                if (!bw_MailServerSender.IsBusy) bw_MailServerSender.RunWorkerAsync();
            }
        }

        private void Initialize_bw_MailServerSender()
        {
            // WorkerSupportsCancellation lets CancelAsync set CancellationPending. That flag is
            // the only way out of the DoWork loop apart from the early returns.
            bw_MailServerSender = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };

            bw_MailServerSender.DoWork += bw_MailServerSender_DoWork;
            bw_MailServerSender.ProgressChanged += bw_MailServerSender_ProgressChanged;
            bw_MailServerSender.RunWorkerCompleted += bw_MailServerSender_RunWorkerCompleted;
        }

        private void Restart_bw_MailServerSender()
        {
            if (bw_MailServerSender != null)
            {
                bw_MailServerSender.Dispose();  // Clean up before restarting
            }
            Start_bw_MailServerSender();  // Restart the background worker
        }

        private void bw_MailServerSender_DoWork(object sender, DoWorkEventArgs e)
        {
            // The snapshot taken here is closed in the finally block, so it is logged even when
            // the license or event-log check returns early or the loop throws.
            var runtimeMemorySnapshot = Landaro.Utilities.Diagnostics.RuntimeMemoryLogger.ActionBefore();
            try
            {
                // Without the mail-service license the worker ends at once. RunWorkerCompleted
                // treats that as a normal finish and starts it again after its one-second pause.
                if (!LicenseUtils.MailService)
                    return;

                // A new QueueRunner is built on each worker start, and its ok_event_log flag
                // decides whether the loop runs at all.
                _qr = new Landaro.MailService.QueueRunner(true);

                if (!_qr.ok_event_log)
                {
                    // The message box is shown from the worker thread and holds this worker until
                    // it is dismissed; afterwards the worker ends and RunWorkerCompleted starts it
                    // again.
                    LandaroMessageBox.Show("Eventlog kunne ikke oprettes!\n\nHandling:\nHøjreklik på Landaro Business+ icon, og vælg (Kør som administrator)\nDenne handling bør kun skulle gøres en gang!\n\nEllers kontakt din Landaro Business+ administrator/forhandler!", "Landaro mailservice fejl", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                BackgroundWorker worker = sender as BackgroundWorker;

                while (!worker.CancellationPending)
                {
                    // The loop keeps cycling while the service is switched off and only skips the
                    // queue calls, so GlobalVar's mail-service flag is checked again after each
                    // sleep.
                    if (GlobalVar.use_landaro_mail_service)
                    {
                        try
                        {
                            // Delete is called before Run on every pass. An exception from either
                            // is logged here and the loop continues, so one bad pass does not end
                            // the worker.
                            _qr.Delete();
                            _qr.Run();
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"),
                                "MainFormLandaro.cs bw_mailserver_sender_DoWork (#QueueRunner)", ex, "");
                        }
                    }

                    // The pause between passes is mail_service.TimerPrompt, which also limits how
                    // quickly a CancelAsync is noticed.
                    Thread.Sleep(mail_service.TimerPrompt);
                }
            }
            finally
            {
                Landaro.Utilities.Diagnostics.RuntimeMemoryLogger.ActionAfter("BG:MailServerSender", runtimeMemorySnapshot);
            }
        }

        private void bw_MailServerSender_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // DoWork never sets e.Cancel, so e.Cancelled stays false here even after CancelAsync,
            // and any finish while the form exists leads to a restart.
            if (e.Cancelled)
            {
                // Handle cancellation
                Console.WriteLine("BackgroundWorker was canceled.");
            }
            else if (e.Error != null)
            {
                // Handle any errors
                Console.WriteLine("Error in BackgroundWorker: " + e.Error.Message);
            }
            // Check if the main form is closing before restarting
            if (!e.Cancelled && !this.IsDisposed)
            {
                // Optional delay to prevent tight restart loop
                Thread.Sleep(1000);
                // The pause above runs on the thread that raises RunWorkerCompleted, which is the
                // UI thread when the worker was started from it.
                Restart_bw_MailServerSender();  // Restart the background worker
            }
        }

        private void bw_MailServerSender_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            //UserState
            object userState = e.UserState;

            //ProgressChanged
            int progressChanged = e.ProgressPercentage;
        }

        /// <summary>
        /// Same pattern as the sender: RunBg gates the start and a new worker is created each time.
        /// </summary>
        private void Start_bw_MailServerStatus()
        {
            if (RunBg)
            {
                Initialize_bw_MailServerStatus();
                if (!bw_MailServerStatus.IsBusy) bw_MailServerStatus.RunWorkerAsync();
            }
        }

        private void Initialize_bw_MailServerStatus()
        {
            // WorkerReportsProgress must stay true, because bw_MailServerStatus_DoWork calls
            // ReportProgress, which throws InvalidOperationException otherwise.
            bw_MailServerStatus = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };

            bw_MailServerStatus.DoWork += bw_MailServerStatus_DoWork;
            bw_MailServerStatus.ProgressChanged += bw_MailServerStatus_ProgressChanged;
            bw_MailServerStatus.RunWorkerCompleted += bw_MailServerStatus_RunWorkerCompleted;
        }

        private void Restart_bw_MailServerStatus()
        {
            if (bw_MailServerStatus != null)
            {
                bw_MailServerStatus.Dispose();  // Clean up before restarting
            }
            Start_bw_MailServerStatus();  // Restart the background worker
        }

        private void SetMailStatusText(string text)
        {
            // Without a window handle the text cannot be marshalled, so an early update is
            // dropped; the status worker sends the text again five seconds later.
            if (!statusbar1.IsHandleCreated)
                return;

            if (statusbar1.InvokeRequired)
            {
                // Invoke waits until the UI thread has set the panel text, so the calling thread
                // continues only after the update.
                statusbar1.Invoke(new MethodInvoker(() => { statusbar1.Panels["MailService_status"].Text = text; }));
            }
            else
            {
                statusbar1.Panels["MailService_status"].Text = text;
            }
        }
        #region Big tasks loop, mail status and monitors
        /// <summary>
        /// Heartbeat of the big tasks loop, read by StatusMonitorTimer_Tick.
        /// </summary>
        private static class BigTasksStatus
        {
            public static bool IsRunning;
            /// <summary>
            /// The loop stamps this at the start of every pass, so while it runs normally the value
            /// trails the current time by one pass plus the five-second sleep.
            /// </summary>
            public static DateTime LastHeartbeat;
        }

        /// <summary>
        /// MonitorUserSettings polls this every 500 ms and keeps its thread waiting until it turns
        /// true.
        /// </summary>
        private bool AppUsersFormClosed;

        /// <summary>
        /// Runs the auto-booking queues (work orders and purchase orders) until cancelled.
        /// </summary>
        private void bw_BigTasksLoop_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (!worker.CancellationPending)
            {
                try
                {
                    // The heartbeat is written before the work, so a pass that hangs while posting
                    // leaves the stamp at that pass's start.
                    BigTasksStatus.LastHeartbeat = DateTime.Now;
                    // The scans run before RunQueues so that the entries they add are posted in
                    // the same pass. An exception in any of the three skips the rest of the pass,
                    // is logged, and the loop goes on after the sleep.
                    WorkOrderToBook();
                    PurchaseOrdersToBook();
                    RunQueues();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_BigTasksLoop_DoWork (#FULL)", ex, "");
                }
                Thread.Sleep(5000);
            }
            // Setting e.Cancel makes RunWorkerCompleted see e.Cancelled as true once the loop has
            // left because of CancelAsync.
            e.Cancel = true;
        }

        /// <summary>
        /// Works off the queues that the screens and the scans above fill: the orders set to be posted
        /// in the background, then the reports queued for output and the products whose stock sums
        /// are to be updated. An entry leaves its queue before it is handled; the posting routines
        /// pass over an order that is already being posted.
        /// </summary>
        private void RunQueues()
        {
            List<MsgList> messages = new List<MsgList>();
            int number = 0, newId = 0;
            string text = "";
            // Each queue is drained from the front until it is empty, so entries added by other
            // threads during the drain are handled in this call too. The same messages list and
            // ref counters are passed to every posting call across all orders.
            while (GlobalVar.SalesOrderToBook.Count > 0)
            {
                // Because the entry is removed before posting, an order whose posting throws is
                // not put back. The exception leaves RunQueues, and the remaining queues wait for
                // the next pass.
                BookSalesOrderList order = GlobalVar.SalesOrderToBook[0];
                GlobalVar.SalesOrderToBook.RemoveAt(0);
                // This developer setting decides which of the two sales-order posting routines is
                // called for every order in the queue.
                if (Landaro.Parameters.developer_settings.Setting00020)
                    Shared_forms.BookSalesOrder.BookOnId(order, ref messages, ref number, ref text, ref newId, false);
                else
                    Shared_forms.BookSalesOrder.BookOnId_VATLines(order, ref messages, ref number, ref text, ref newId, false, true);
            }
            while (GlobalVar.WorkOrderToBook.Count > 0)
            {
                BookWorkOrderList order = GlobalVar.WorkOrderToBook[0];
                GlobalVar.WorkOrderToBook.RemoveAt(0);
                Shared_forms.BookWorkOrder.BookOnId(order, ref messages, ref number, ref text, ref newId, false);
            }
            while (GlobalVar.PurchaseOrderToBook.Count > 0)
            {
                BookPurchaseOrderList order = GlobalVar.PurchaseOrderToBook[0];
                GlobalVar.PurchaseOrderToBook.RemoveAt(0);
                // Each purchase order gets its own db_conn, labelled with the form name and
                // disposed right after its posting call.
                using (DAL.db_conn conn = new DAL.db_conn(this.Name + " **PurchaseOrderToBook**"))
                    Shared_forms.BookPurchaseOrder.BookOnId(order, conn, ref messages, ref number, ref text, ref newId);
            }
            while (GlobalVar.ReportPrintQueue.Count > 0)
            {
                ReportOutputClass.OutputSettings report = GlobalVar.ReportPrintQueue[0];
                GlobalVar.ReportPrintQueue.RemoveAt(0);
                // Report output runs on the UI thread, and Invoke holds this worker until it
                // finishes, so reports come out one at a time in queue order.
                this.Invoke((MethodInvoker)(() => Reports.ReportFunctions.OutPutReport_Mdi(report)));
            }
            // Duplicates collapse to one update per product: for the list [A, B, A], products is
            // [A, B] and RemoveAll takes out all three entries. If A is queued again between
            // Distinct and RemoveAll, that entry is removed too, but the update below still runs
            // after the removal.
            List<string> products = GlobalVar.ProductToUpdInventory.Distinct().ToList();
            GlobalVar.ProductToUpdInventory.RemoveAll(products.Contains);
            // One connection serves all product updates, and it is opened even when the list is
            // empty.
            using (DAL.db_conn db = new DAL.db_conn(this.Name + " **ProductToUpdInventory**"))
                foreach (string product in products)
                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(product, db.da);
        }

        private void bw_BigTasksLoop_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only IsRunning is reset; LastHeartbeat keeps the time of the last pass.
            BigTasksStatus.IsRunning = false;
        }

        /// <summary>
        /// Restarts the big tasks loop when it has stopped.
        /// </summary>
        private void StatusMonitorTimer_Tick(object sender, EventArgs e)
        {
            // The timer acts only once the worker has stopped. It then stops itself and detaches
            // its own tick handler and the worker's handlers before Run_bw_BigTasksLoop is called,
            // so it does not fire again until it is started anew.
            if (!bw_BigTasksLoop.IsBusy)
            {
                StatusMonitorTimer.Stop();
                StatusMonitorTimer.Tick -= StatusMonitorTimer_Tick;
                bw_BigTasksLoop.DoWork -= bw_BigTasksLoop_DoWork;
                bw_BigTasksLoop.RunWorkerCompleted -= bw_BigTasksLoop_RunWorkerCompleted;
                Run_bw_BigTasksLoop();
            }
        }

        /// <summary>
        /// Reports the mail service's state to the status bar until cancelled.
        /// </summary>
        private void bw_MailServerStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (!worker.CancellationPending)
            {
                // The percentage is always 0 and only the text is used. The text is re-sent every
                // five seconds whether or not the flag has changed.
                worker.ReportProgress(0, GlobalVar.use_landaro_mail_service ? "Mail service kører" : "Mail service er stoppet");
                Thread.Sleep(5000);
            }
            e.Cancel = true;
        }

        private void bw_MailServerStatus_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Convert.ToString turns a null UserState into an empty string, which clears the
            // panel.
            SetMailStatusText(Convert.ToString(e.UserState));
        }

        private void bw_MailServerStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Turns the mail service off when it is on, and on when it is off.
        /// </summary>
        private void MailService_on_off_switch(bool on)
        {
            // The flag becomes the negation of the argument: true switches the service off, false
            // switches it on, and the panel text follows the new value.
            GlobalVar.use_landaro_mail_service = !on;
            statusbar1.Panels["MailService_on_off"].Text = GlobalVar.use_landaro_mail_service ? "Mail service: Til" : "Mail service: Fra";
        }

        /// <summary>
        /// Waits until the users screen is closed; a changed colour theme or menu style then
        /// reloads the styles and the menu.
        /// </summary>
        public void MonitorUserSettings(int ColorTheme, int MainMenuStyle)
        {
            // This must run on a thread other than the UI thread: the wait holds its caller, and
            // the reload below goes back to the UI thread through Invoke.
            while (!AppUsersFormClosed)
                Thread.Sleep(500);
            // The current user is reloaded before the comparison, so the arguments must be the
            // values from before the users screen opened. Example: called with 2 and 1, the user
            // picks theme 3, so 3 differs from 2 and styles and menu are rebuilt; with no change
            // nothing happens.
            UpdInMemoryLists.upd_current_user(true);
            if (Parameters.current_user.ColorTheme != ColorTheme || Parameters.current_user.MainMenuStyle != MainMenuStyle)
            {
                // Invoke is synchronous, so the method returns only after the styles and the menu
                // are rebuilt.
                this.Invoke((MethodInvoker)delegate
                {
                    LoadStyleFiles();
                    CreateMainMenu(false);
                });
            }
        }

        /// <summary>
        /// "Efterberegn beholdning": the products chosen in the query form get their stock
        /// recalculated from their transactions in a background worker.
        /// </summary>
        private void Run_bw_Inventory_DoWork(bool _with_loader)
        {
            // The query form is filled with the product list for active status and shown modally;
            // cancelling returns before any work starts.
            GlobalFormLib.QueryForm f = new GlobalFormLib.QueryForm("VareNr");
            f._dtFrom = Landaro.DAL.DBVareFunc.GetVareNewList(active_status.active);
            if (f.ShowDialog() != DialogResult.OK)
                return;
            // When no table or no rows are selected, a message is shown and no worker is started.
            if (f._dsTo.Tables.Count == 0 || f._dsTo.Tables[0].Rows.Count == 0)
            {
                LandaroMessageBox.Show("Ingen poster valgt");
                return;
            }
            // The selection is copied before the form is disposed, because the worker reads the
            // rows after this method has returned.
            DataTable dtProducts = f._dsTo.Tables[0].Copy();
            f.Dispose();

            // This local worker has no cancellation or progress support and lives until its
            // RunWorkerCompleted handler disposes it.
            BackgroundWorker bw_Inventory = new BackgroundWorker();
            bw_Inventory.DoWork += (s, e) =>
            {
                // One connection serves all selected products; a failure on one product is logged
                // and the loop moves on to the next.
                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                {
                    foreach (DataRow row in dtProducts.Rows)
                    {
                        try
                        {
                            module_functions.update_invensum_from_inven_transactions_one_product(Convert.ToString(row["VareNr"]), db.da, _with_loader);
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs Run_bw_Inventory_DoWork (#Efterberegn beholdning)", ex, "");
                        }
                    }
                }
            };
            bw_Inventory.RunWorkerCompleted += (s, e) => bw_Inventory.Dispose();
            bw_Inventory.RunWorkerAsync();
        }

        private void Start_bw_DbMonitor()
        {
        }

        private void MainformLandaro_Activated(object sender, EventArgs e)
        {
        }

        private void MainformLandaro_MdiChildActivate(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
