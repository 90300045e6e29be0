/*
 * Drives the main form's toolbar, status-bar and background-worker handlers by reflection, against
 * the shared host form and the test database, and checks what they change in rows, global settings
 * and controls. Field, Call, Tool and Panel reach private members by name. Worker runs a DoWork
 * handler on a real BackgroundWorker. Until pumps the message loop while it polls, so that
 * asynchronous work can reach the form. Each test saves the globals and panel texts it touches,
 * then restores them and deletes its rows in a finally block, so the shared form and database stay
 * usable for the next test in the Database collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Landaro.MailService;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using UserInfo = Landaro.Utilities.Enities.user_info_class.user_info;

namespace Landaro.Tests
{
    // The main form's own toolbar keys (MainformLandaro.ultraToolbarsManager1_ToolClick: exitform, the tab group tools, show hidden forms), its
    // status-bar mail switch and messages panel, and its background workers (mainformLandaro.BackgroundWorkers: the mail sender,
    // the mail status and the big tasks loop), each run as the main form runs it.
    [Collection("Database")]
    public class StartToolbarJobsTests
    {
        /// <summary>
        /// Reads a private instance field of MainformLandaro by name; a misspelt name makes
        /// GetField return null, and GetValue then throws.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)typeof(MainformLandaro).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes a private instance method by name; anything the method throws comes back wrapped
        /// in a TargetInvocationException.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            typeof(MainformLandaro).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Raises ToolClick as the toolbar would: the form's own manager is the sender and a new
        /// ButtonTool carries only the key, so the handler's choice by key is what runs.
        /// </summary>
        private static void Tool(MainformLandaro main, string key) =>
            Call(main, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(main, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        /// <summary>
        /// Raises the status bar's ButtonClick with the real panel, looked up by its key.
        /// </summary>
        private static void Panel(MainformLandaro main, string key) =>
            Call(main, "statusbar1_ButtonClick", main.statusbar1, new Infragistics.Win.UltraWinStatusBar.PanelEventArgs(main.statusbar1.Panels[key]));

        // A worker's DoWork run on a worker of its own (a thread of the pool, as RunWorkerAsync runs it); the event is set when it ends.
        internal static BackgroundWorker Worker(MainformLandaro main, string doWork, ManualResetEventSlim ended)
        {
            // Binds the private handler to this form instance, so it works on the form's own
            // fields; a wrong method name throws here.
            var work = (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), main, doWork);
            // Cancellation and progress are enabled so the handler's CancelAsync checks and
            // ReportProgress calls work as they do on the form's own workers.
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
            // The event is set in finally, so it fires even when the handler throws; tests wait on
            // it before they restore settings.
            worker.DoWork += (s, e) => { try { work(s, e); } finally { ended.Set(); } };
            worker.RunWorkerAsync();
            return worker;
        }

        // Pumps the main form's messages until the condition holds or the time is out.
        internal static bool Until(Func<bool> condition, int ms)
        {
            // The deadline is fixed once; at 50 ms per round, 20000 ms allows about 400 checks of
            // the condition.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                // Returns false only after the condition has been checked past the deadline;
                // callers pass the result to Assert.True.
                if (DateTime.Now > end) return false;
                // DoEvents lets calls that the worker marshals to the UI thread, and its
                // completion events, reach the form between checks.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void Exit_closes_the_main_form_releases_this_sessions_seat_sets_the_user_offline_and_saves_the_user_info()
        {
            // Touching the host makes sure the shared main form and its login exist before a
            // second form is built.
            _ = MainFormHost.Main;
            // A second main form made as MainFormHost makes it (without its Load and Shown): the host's stays open.
            var second = new MainformLandaro();
            // Removal works on delegates built anew because delegate equality compares the target
            // and the method, not the instance.
            second.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), second, "Mainform_Load");
            second.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), second, "Mainform_Shown");
            // Saved so that finally can restore them after the test replaces them below.
            bool useUserInfo = GlobalVar.use_user_info;
            List<UserInfo> userInfo = GlobalVar.user_info_list;
            try
            {
                // Clears every seat of user 1 and any rows left by an earlier run of this test.
                Exec("DELETE FROM AppUsers_conn WHERE user_id = 1; DELETE FROM user_info WHERE form_name LIKE 'Exit917%'");
                // A stored row valued "gammel", whose id goes into the in-memory list below, so
                // the exit must update this row in place.
                long kept = Convert.ToInt64(Exec("INSERT INTO user_info (Company, AppUsers_id, form_name, form_field, field_value) VALUES (1, 1, 'Exit917A', 'VareNr', 'gammel'); SELECT CAST(SCOPE_IDENTITY() AS bigint)"));
                // The login's seat and online mark; a seat of the same user on another machine stays.
                using (var db = new Landaro.DAL.db_conn("test"))
                    Landaro.DAL.db_app_users_func.upd_add_app_users_conn(db.da, db.cn);
                Landaro.Functions.GlobalFunctionsFunc.SetUserOnline("admin");
                // A seat of the same user on another machine; exit must leave it as the only seat.
                Exec("INSERT INTO AppUsers_conn (user_id, name, machine_name, process) VALUES (1, 'admin', 'ANDEN-PC', 1)");
                // The screens' remembered values: one read at the login (changed since), one new.
                GlobalVar.use_user_info = true;
                GlobalVar.user_info_list = new List<UserInfo>
                {
                    new UserInfo { id = kept, Company = 1, AppUsers_id = 1, form_name = "Exit917A", form_field = "VareNr", field_value = "ny" },
                    new UserInfo { id = 0, Company = 1, AppUsers_id = 1, form_name = "Exit917B", form_field = "DebitorNr", field_value = "D-1" }
                };
                // The form is shown so that exit closes and disposes a live window.
                second.Show();

                Tool(second, "exitform");

                // The exit path disposes the form it ran on.
                Assert.True(second.IsDisposed);
                Assert.Equal("ANDEN-PC", Convert.ToString(Exec("SELECT machine_name FROM AppUsers_conn WHERE user_id = 1")));
                // Exactly one seat remains, the other machine's, so only this machine's row was
                // deleted.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM AppUsers_conn WHERE user_id = 1")));
                Assert.False(Convert.ToBoolean(Exec("SELECT InUse FROM AppUsers WHERE Loginname = 'admin'")));
                // The list entry with an existing id updated its row; the entry with id 0, checked
                // next, was inserted as a new row.
                Assert.Equal("ny", Convert.ToString(Exec("SELECT field_value FROM user_info WHERE id = " + kept)));
                Assert.Equal("D-1", Convert.ToString(Exec("SELECT field_value FROM user_info WHERE form_name = 'Exit917B' AND AppUsers_id = 1 AND Company = 1")));
            }
            finally
            {
                // Disposes the form only when exit did not, so it cannot linger into later tests.
                if (!second.IsDisposed) second.Dispose();
                GlobalVar.use_user_info = useUserInfo;
                GlobalVar.user_info_list = userInfo;
                Exec("DELETE FROM AppUsers_conn WHERE user_id = 1; DELETE FROM user_info WHERE form_name LIKE 'Exit917%'");
            }
        }

        [Fact]
        public void Dealer_key_shows_the_dealer_screen_with_the_dealer_row()
        {
            var main = MainFormHost.Main;
            // Leaves exactly one dealer row, so the screen can only show this one.
            Exec("DELETE FROM Dealers; INSERT INTO Dealers (Name, Phone, forhandler_id) VALUES ('Forhandler 917', '70 91 70 00', 7)");
            string shown = null;
            // OnDialog sees each modal dialog; returning false leaves other forms alone. This one
            // reads the name label, then closes the dialog so that ShowDialog returns.
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Landaro.Functions.Dealer_detail dealer)) return false;
                shown = ((Control)typeof(Landaro.Functions.Dealer_detail).GetField("lbl_name", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dealer)).Text;
                dealer.Close();
                return true;
            };
            try { Tool(main, "forhandler"); }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM Dealers");
            }
            // Asserted after cleanup; if the screen never opened, shown stays null and the test
            // fails.
            Assert.Equal("Forhandler 917", shown);
        }

        [Fact]
        public void Tab_group_tools_move_the_active_screen_to_a_new_group_and_back_and_hidden_screens_are_shown_again()
        {
            var main = MainFormHost.Main;
            var tabbed = Field<UltraTabbedMdiManager>(main, "ultraTabbedMdiManager1");
            // Enabled and Orientation are saved so finally can restore them.
            bool enabled = tabbed.Enabled;
            Orientation orientation = tabbed.Orientation;
            var first = new Form { MdiParent = main, Text = "Fane 917 A" };
            var second = new Form { MdiParent = main, Text = "Fane 917 B" };
            try
            {
                // With the manager enabled, each MDI child shown becomes a tab.
                tabbed.Enabled = true;
                first.Show();
                second.Show();
                // Activate and then DoEvents make the second form the active tab, which is the one
                // the tools act on.
                second.Activate();
                Application.DoEvents();
                MdiTab tab = tabbed.TabFromForm(second);
                // Both tabs start in the same group.
                Assert.Same(tabbed.TabFromForm(first).TabGroup, tab.TabGroup);

                Tool(main, "new vertical tab group");
                Assert.Equal(Orientation.Vertical, tabbed.Orientation);
                // The active tab now sits alone in the last group.
                Assert.Equal(tabbed.TabGroups.Count - 1, tab.TabGroup.Index);
                Assert.Single(tab.TabGroup.Tabs);
                Tool(main, "move to previous tab group");
                Assert.Same(tabbed.TabFromForm(first).TabGroup, tab.TabGroup);

                Tool(main, "new horizontal tab group");
                Assert.Equal(Orientation.Horizontal, tabbed.Orientation);
                // The horizontal tool also moved the active tab away from the first one.
                Assert.NotSame(tabbed.TabFromForm(first).TabGroup, tab.TabGroup);
                // The first form is activated so that the next move acts on its tab, putting it
                // into the second form's group.
                first.Activate();
                Application.DoEvents();
                Tool(main, "move to next tab group");
                Assert.Same(tabbed.TabFromForm(first).TabGroup, tab.TabGroup);

                // Hiding an MDI child leaves a hidden tab behind.
                second.Hide();
                Assert.True(tabbed.HasHiddenTabs);
                Tool(main, "show hidden forms");
                Assert.True(second.Visible);
                Assert.False(tabbed.HasHiddenTabs);
            }
            finally
            {
                first.Close();
                second.Close();
                // Restored after the child forms close, so the host keeps its tab settings.
                tabbed.Enabled = enabled;
                tabbed.Orientation = orientation;
            }
        }

        [Fact]
        public void Mail_service_panel_turns_the_mail_service_off_and_on_again()
        {
            var main = MainFormHost.Main;
            bool use = GlobalVar.use_landaro_mail_service;
            var panel = main.statusbar1.Panels["MailService_on_off"];
            string text = panel.Text;
            try
            {
                // Starting from on means the first click must switch it off; the panel texts are
                // compared literally.
                GlobalVar.use_landaro_mail_service = true;
                Panel(main, "MailService_on_off");
                Assert.False(GlobalVar.use_landaro_mail_service);
                Assert.Equal("Mail service: Fra", panel.Text);
                Panel(main, "MailService_on_off");
                Assert.True(GlobalVar.use_landaro_mail_service);
                Assert.Equal("Mail service: Til", panel.Text);
            }
            finally
            {
                GlobalVar.use_landaro_mail_service = use;
                panel.Text = text;
            }
        }

        [Fact]
        public void Mail_status_worker_shows_in_the_status_bar_whether_the_mail_service_runs()
        {
            var main = MainFormHost.Main;
            bool use = GlobalVar.use_landaro_mail_service;
            var panel = main.statusbar1.Panels["MailService_status"];
            string text = panel.Text;
            try
            {
                GlobalVar.use_landaro_mail_service = true;
                // Starts the form's own status worker rather than the Worker helper, so finally
                // cancels it through the bw_MailServerStatus field.
                Call(main, "Start_bw_MailServerStatus");
                // On failure the current panel text is shown as the message.
                Assert.True(Until(() => panel.Text == "Mail service kører", 20000), panel.Text);
                // The setting is switched off while the worker runs, so the text must change on a
                // later round without a restart.
                GlobalVar.use_landaro_mail_service = false;
                Assert.True(Until(() => panel.Text == "Mail service er stoppet", 20000), panel.Text);
            }
            finally
            {
                var worker = Field<BackgroundWorker>(main, "bw_MailServerStatus");
                // Cancels the worker and waits up to 10 s so that it no longer writes to the panel
                // after the text is restored.
                worker.CancelAsync();
                Until(() => !worker.IsBusy, 10000);
                GlobalVar.use_landaro_mail_service = use;
                panel.Text = text;
            }
        }

        [Fact]
        public void Messages_button_shows_the_users_ten_newest_messages_newest_first_and_hides_them_again()
        {
            var main = MainFormHost.Main;
            var messages = Field<Infragistics.Win.Misc.UltraPanel>(main, "pnl_messages");
            // A separate alert component for the test, closed and disposed in finally.
            var alert = new Infragistics.Win.Misc.UltraDesktopAlert();
            try
            {
                // Eleven messages as the postings leave them: each shown as a desktop alert and written for the user.
                for (int i = 1; i <= 11; i++)
                {
                    Landaro.Functions.MessageBoxLandaro_popup.Show(alert, "Besked 917 " + i, "Tekst " + i, "Lager", "Besked917", new System.Drawing.Size(300, 200));
                    // A short pause between writes, so the messages are not written in the same
                    // instant.
                    Thread.Sleep(10);
                }

                Call(main, "btn_show_messages_Click", null, EventArgs.Empty);

                Assert.True(messages.Visible);
                // Each message is a panel inside the table in the messages panel; its caption is
                // its one child docked at the top, and Single throws if there is none or more than
                // one.
                var shown = ((TableLayoutPanel)messages.ClientArea.Controls[0]).Controls.Cast<Infragistics.Win.Misc.UltraPanel>()
                    .Select(m => m.ClientArea.Controls.Cast<Control>().Single(l => l.Dock == DockStyle.Top).Text);
                // Range(2, 10) gives 2 through 11; reversed, that is 11 down to 2, so message 1,
                // the oldest, is left out.
                Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => "Besked 917 " + i), shown);
                // A second click on the same button hides the panel again.
                Call(main, "btn_show_messages_Click", null, EventArgs.Empty);
                Assert.False(messages.Visible);
            }
            finally
            {
                alert.CloseAll();
                alert.Dispose();
                messages.Visible = false;
                // Deletes the stored messages by their caption prefix.
                Exec("DELETE FROM dialog_popup_messages WHERE caption LIKE 'Besked 917%'");
            }
        }

        [Fact]
        public void Messages_button_shows_a_message_across_the_width_of_the_messages_panel()
        {
            var main = MainFormHost.Main;
            var messages = Field<Infragistics.Win.Misc.UltraPanel>(main, "pnl_messages");
            var alert = new Infragistics.Win.Misc.UltraDesktopAlert();
            try
            {
                // A message as a posting leaves it: shown as a desktop alert and written for the user.
                Landaro.Functions.MessageBoxLandaro_popup.Show(alert, "Besked 918", "Tekst", "Lager", "Besked918", new System.Drawing.Size(300, 200));
                // Hidden first, so the click, which toggles the panel, shows it.
                messages.Visible = false;
                Call(main, "btn_show_messages_Click", null, EventArgs.Empty);
                // DoEvents lets layout run, so the widths are set before they are read.
                Application.DoEvents();
                var table = (TableLayoutPanel)messages.ClientArea.Controls[0];
                var shown = table.Controls.Cast<Infragistics.Win.Misc.UltraPanel>().Single(m => m.ClientArea.Controls.Cast<Control>().Any(l => l.Text == "Besked 918"));
                // The table's one column spans the panel; the message fills it.
                Assert.True(shown.Width >= table.ClientSize.Width - shown.Margin.Horizontal, shown.Width + " of " + table.ClientSize.Width);
            }
            finally
            {
                alert.CloseAll();
                alert.Dispose();
                messages.Visible = false;
                Exec("DELETE FROM dialog_popup_messages WHERE caption LIKE 'Besked 918%'");
            }
        }

        [Fact]
        public void Big_tasks_loop_posts_a_purchase_order_left_locked_for_background_posting_with_its_settings()
        {
            // The accounts, creditor PT-K1 and item PT-1 that posting needs (as PostingTests makes them) and the purchase invoice numbers.
            new PostingTests().Dispose();
            var main = MainFormHost.Main;
            bool background = Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background;
            // A purchase-invoice number series that starts at 917001, so the posted voucher has a
            // known number for the asserts and the cleanup.
            Exec("DELETE FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Faktura' AND Modul = 'Køb'; INSERT INTO NummerSerie (Company, SerieNavn, Bilag, Modul) VALUES (1, 'Faktura', 917001, 'Køb')");
            // The company's lists and settings in memory that the posting reads, reloaded as the company choice reloads them,
            // and the item as the purchase order screen puts it in the product list.
            Call(main, "Set_InMemory", true);
            ProductTools.AddUpdStaticProductsToList("PT-1", false);
            // Every row that the posting writes for voucher 917001; it runs before the test, to
            // clear leftovers, and again in finally.
            const string posted = "DELETE FROM PurchLine WHERE Hvd_id IN (SELECT id FROM PurchTable WHERE Company = 1 AND BilagsNr = 917001); DELETE FROM PurchTable WHERE Company = 1 AND BilagsNr = 917001;" +
                " DELETE FROM Krepost WHERE Company = 1 AND BilagsNr = 917001; DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr = 917001; DELETE FROM InvenTransactions WHERE Company = 1 AND annex_no = 917001";
            Exec(posted);
            // As the purchase order screen leaves it when it posts in the background: locked by the queue, its settings stored.
            int id = Convert.ToInt32(Exec("INSERT INTO PurchTable_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe," +
                " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, KontantRabat, Locked, LockedBy, m_by) VALUES (1, 4, 0, '20260615', '20260615', '20260615', 2, 'PT-K1', 'Posting Leverandør', 1," +
                " 'DKK', 100, 120, 0, 0, 120, 25, 30, 150, 0, 1, '0', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // The settings are stored as XML of a BookPurchaseOrderList carrying the order's id,
            // passed as a parameter.
            Exec("UPDATE PurchTable_TMP SET AutoBookSettings = @s WHERE id = " + id, new System.Data.SqlClient.SqlParameter("@s", XmlTools.ObjectToXMLGeneric(new AutoBookEntities.BookPurchaseOrderList { Id = id })));
            // One line of 3 × PT-1 at 40, giving 120, which matches the header subtotal; Hvd_id
            // ties the line to the header.
            Exec("INSERT INTO PurchLine_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, Pris, Ialt, VareGruppe, Hvd_id, Dim, Varetype, ItemPrics, RabatPct, MomsPct, Moms, tax_code, SnBnKode," +
                 " VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 4, 0, 1, 1, 'PT-1', 3, 40, 120, 1, " + id + ", '', 0, 40, 0, 25, 30, 2, 0, '1310', '5510', '5500')");
            var ended = new ManualResetEventSlim();
            BackgroundWorker loop = null;
            try
            {
                // Background posting is switched on, so the loop handles queued purchase orders.
                Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background = true;
                loop = Worker(main, "bw_BigTasksLoop_DoWork", ended);
                // The order's removal from PurchTable_TMP marks it as posted; on failure, the
                // dialogs the host saw are listed.
                Assert.True(Until(() => Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable_TMP WHERE id = " + id)) == 0, 30000), string.Join("\n", MainFormHost.Dialogs));
                Assert.Equal(150m, Convert.ToDecimal(Exec("SELECT Ialt FROM PurchTable WHERE Company = 1 AND BilagsNr = 917001 AND FakKundeNr = 'PT-K1'")));
                // The creditor's entries for the voucher sum to −150, the invoice total.
                Assert.Equal(-150m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Krepost WHERE Company = 1 AND KontoNr = 'PT-K1' AND BilagsNr = 917001")));
            }
            finally
            {
                // Cancels the loop and waits for its handler to end before the setting is
                // restored, so the loop never reads the restored value.
                loop?.CancelAsync();
                ended.Wait(15000);
                Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background = background;
                Exec("DELETE FROM PurchLine_TMP WHERE Hvd_id = " + id + "; DELETE FROM PurchTable_TMP WHERE id = " + id + "; DELETE FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Faktura' AND Modul = 'Køb'; " + posted);
            }
        }

        [Fact]
        public void Big_tasks_loop_lets_go_of_a_purchase_order_queued_for_background_posting_without_settings()
        {
            var main = MainFormHost.Main;
            bool background = Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background;
            // A queued, locked order with no settings and no lines.
            int id = Convert.ToInt32(Exec("INSERT INTO PurchTable_TMP (Company, Locked, LockedBy, m_by) VALUES (1, 1, '0', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            var ended = new ManualResetEventSlim();
            BackgroundWorker loop = null;
            try
            {
                Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background = true;
                loop = Worker(main, "bw_BigTasksLoop_DoWork", ended);
                // The loop must release the lock, clear LockedBy (checked next) and queue nothing
                // for booking.
                Assert.True(Until(() => !Convert.ToBoolean(Exec("SELECT Locked FROM PurchTable_TMP WHERE id = " + id)), 15000));
                Assert.Equal("", Convert.ToString(Exec("SELECT LockedBy FROM PurchTable_TMP WHERE id = " + id)));
                Assert.Empty(GlobalVar.PurchaseOrderToBook);
                loop.CancelAsync();
                // The loop has to end on cancellation within 15 s.
                Assert.True(ended.Wait(15000));
            }
            finally
            {
                loop?.CancelAsync();
                ended.Wait(15000);
                Landaro.Parameters.creditor_settings.buy_book_purchaseorder_background = background;
                Exec("DELETE FROM PurchTable_TMP WHERE id = " + id);
            }
        }
    }
}
