using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.MailService;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The mail service's MailBox of the main form's status bar and the send form's Office 365 route (EWS). The queue
    // job runs in a company of its own: the mail service reads the queue of the active company, so rows that other
    // tests leave in company 1 stay apart.
    [Collection("Database")]
    public class MailJobsTests
    {
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        private static void Panel(MainformLandaro main, string key) =>
            Call(main, "statusbar1_ButtonClick", main.statusbar1, new Infragistics.Win.UltraWinStatusBar.PanelEventArgs(main.statusbar1.Panels[key]));

        // The main form with a company of the test's own made the active one; undone by the returned action.
        internal static Action OwnCompany(out MainformLandaro main)
        {
            main = MainFormHost.Main;
            int company = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES ('Mail 917'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            GlobalVar.ActiveId = company;
            return () =>
            {
                GlobalVar.ActiveId = 1;
                Exec("DELETE FROM MailService_queue WHERE Company = @c; DELETE FROM MailService_smtp WHERE Company = @c; DELETE FROM MailService_settings WHERE Company = @c; DELETE FROM Companies WHERE id = @c",
                    new System.Data.SqlClient.SqlParameter("@c", company));
            };
        }

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // The mail service settings screen ("Mail service") as a user fills it: edit, the sender address, a new SMTP
        // server (this machine, the port given, "No SSL", no pause between mails) saved with its own button, then save.
        // Undone by the returned action (the shipped seed holds no mail service settings).
        internal static Action MailServiceAt(int port)
        {
            // Opened through the main form's menu dispatch in the active company (MainFormHost.Open makes company 1 active).
            int company = GlobalVar.ActiveId;
            MainformLandaro main = MainFormHost.Main;
            GlobalVar.ActiveId = company;
            Form[] before = main.MdiChildren;
            Call(main, "SettingsMenuClicked", "Mail service", "", 4);
            Application.DoEvents();
            var settings = main.MdiChildren.Except(before).OfType<MailService_settings>().Last();
            try
            {
                Action<string> tool = key => Call(settings, "ultraToolbarsManager1_ToolClick", null, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool(key)));
                Action<string> click = handler => Call(settings, handler, settings, EventArgs.Empty);
                tool("edit");
                Type(Field<Control>(settings, "tbEmailFrom"), "faktura@landaro.test");
                click("buAddSmtpServer_Click");
                Type(Field<Control>(settings, "tbx_ServerName"), "127.0.0.1");
                Type(Field<Control>(settings, "tbx_Port"), port.ToString());
                Type(Field<Control>(settings, "tbx_PauseInterval"), "0");
                var mode = Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(settings, "cb_SslMode");
                mode.SelectedIndex = mode.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "No SSL");
                click("buSaveSmtpServer_Click");
                tool("save");
            }
            finally { settings.Close(); }
            return () => Exec("DELETE FROM MailService_smtp WHERE Company = @c; DELETE FROM MailService_settings WHERE Company = @c", new System.Data.SqlClient.SqlParameter("@c", company));
        }

        // One pass of the main form's mail sender (bw_MailServerSender_DoWork, on a worker thread as there) with the mail
        // service switched on; given up after a minute.
        internal static void SendQueue()
        {
            bool use = GlobalVar.use_landaro_mail_service;
            mail_service_settings service = mail_service_functions.mail_service;
            try
            {
                GlobalVar.use_landaro_mail_service = true;
                mail_service_functions.mail_service = new mail_service_settings();
                var pass = new Thread(() =>
                {
                    var runner = new QueueRunner(true);
                    runner.Delete();
                    runner.Run();
                }) { IsBackground = true };
                pass.Start();
                pass.Join(60000);
            }
            finally
            {
                GlobalVar.use_landaro_mail_service = use;
                mail_service_functions.mail_service = service;
            }
        }

        // "Kontoudtog" with output Mailservice: the statement of each marked customer with a valid PDF mail address is
        // made as a PDF and queued for the mail service, which sends it; a customer without one is reported.
        [Fact]
        public void Account_statements_to_the_mail_service_are_queued_and_sent_to_the_customers()
        {
            var main = MainFormHost.Main;
            MainFormHost.Dialogs.Clear();
            const string Clean = "DELETE FROM DocHistory WHERE Company = 1 AND KontoLink LIKE 'MJ-D%'; DELETE FROM MailService_queue WHERE Company = 1;"
                + " DELETE FROM Debpost WHERE Company = 1 AND KontoNr LIKE 'MJ-D%'; DELETE FROM Debitor WHERE Company = 1 AND DebitorNr LIKE 'MJ-D%'";
            Exec(Clean);
            var customers = new[] { ("MJ-D1", "kunde1@example.test"), ("MJ-D2", "kunde2@example.test"), ("MJ-D3", "ingen adresse") };
            foreach (var (no, mail) in customers)
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active, PDFMail) VALUES (1, @no, 'Kontoudtog Kunde', 1, 'DKK', 1, 1, @m);"
                    + " INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                    + " VALUES (1, '2026-01-10', '2026-02-10', 990900, 'Faktura', @no, 500, 0, 'DKK', 500, 0, 100, '4', 0, 0)",
                    new System.Data.SqlClient.SqlParameter("@no", no), new System.Data.SqlClient.SqlParameter("@m", mail));
            Landaro.Functions.InMemoryLists.Customers(true);
            GlobalVar.FixedAccounts = null;
            var answered = new HashSet<Form>();
            var shown = new List<string>();
            using (var smtp = new SmtpListener())
            {
                Action undo = MailServiceAt(smtp.Port);
                MainFormHost.OnDialog = f =>
                {
                    if (!answered.Add(f)) return true;
                    if (f is Landaro.Functions.PromptPrint_lang print)
                    {
                        print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.MailService;
                        print.DialogResult = DialogResult.OK;
                    }
                    else if (f is GlobalFormLib.SelectFromToDates dates)
                    {
                        dates.dtpListStartDate.DateTime = new DateTime(2026, 1, 1);
                        dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                        dates.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A message box draws its text itself: its text fields are read.
                        shown.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        return false;
                    }
                    return true;
                };
                try
                {
                    using (var form = MainFormHost.Open<Landaro.Shared_forms.Customer.DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                    {
                        var grid = Field<UltraGrid>(form, "gridDebitor");
                        foreach (var (no, _) in customers)
                        {
                            grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == no);
                            Call(form, "ClickRow", grid.ActiveRow);
                        }
                        Call(form, "buGodkend_Click", null, EventArgs.Empty);
                    }
                    Assert.Contains(shown, d => d.Contains("PDF-mail: 2") && d.Contains("MJ-D3: Email-adr i \"PDF Email\" er ikke gyldig"));
                    Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MailService_queue WHERE Company = 1 AND status = 0")));

                    SendQueue();

                    Assert.True(smtp.Received.Wait(10000), string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                    for (var until = DateTime.Now.AddSeconds(10); smtp.Recipients.Count < 2 && DateTime.Now < until; Thread.Sleep(50)) { }
                    Assert.Equal(new[] { "<kunde1@example.test>", "<kunde2@example.test>" }, smtp.Recipients.OrderBy(r => r));
                    Assert.Contains("From: faktura@landaro.test", smtp.Data);
                    Assert.Contains(".pdf", smtp.Data);
                }
                finally
                {
                    MainFormHost.OnDialog = null;
                    undo();
                    Exec(Clean);
                    Landaro.Functions.InMemoryLists.Customers(true);
                    GlobalVar.FixedAccounts = null;
                }
            }
        }

        [Fact]
        public void Mailbox_lists_sent_and_queued_mails_apart_and_empties_the_sent_folder_only_after_yes()
        {
            Action undo = OwnCompany(out MainformLandaro main);
            MailBox box = null;
            try
            {
                int Queue(int status) => Convert.ToInt32(Exec("INSERT INTO MailService_queue (Company, status, mailform_id, came_from, note, c_by, c_date) VALUES (" + GlobalVar.ActiveId + ", " + status +
                    ", 0, 'Box917', '', 1, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                int waiting = Queue(0), sent = Queue(4);
                Panel(main, "MailBox");
                Application.DoEvents();
                box = main.MdiChildren.OfType<MailBox>().Last();
                UltraGrid Grid(string name) => (UltraGrid)typeof(MailBox).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                int[] Ids(string grid) => Grid(grid).Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt32(r.Cells["id"].Value)).ToArray();
                Assert.Equal(new[] { waiting }, Ids("grid_waiting"));
                Assert.Equal(new[] { sent }, Ids("grid_sent"));
                Assert.Equal("Sendt", Grid("grid_sent").Rows[0].Cells["status_txt"].Value);

                // "Empty folder" on the sent tab: answered No nothing goes, answered Yes the sent mails go and the queued one stays.
                var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)typeof(MailBox).GetField("tab_control_mailbox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                tabs.SelectedTab = tabs.Tabs[3];
                foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
                {
                    MainFormHost.OnDialog = f => { f.DialogResult = answer; return true; };
                    try { Call(box, "empty_folder_Click", box, EventArgs.Empty); }
                    finally { MainFormHost.OnDialog = null; }
                    Assert.Equal(answer == DialogResult.No ? 1 : 0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MailService_queue WHERE id = " + sent)));
                }
                Assert.Empty(Ids("grid_sent"));
                Assert.Equal(new[] { waiting }, Ids("grid_waiting"));
            }
            finally
            {
                box?.Close();
                undo();
            }
        }

        // A user whose mail type is Office 365 sends from the CRM contacts screen through EWS (the send form's
        // Exchange route), which reaches the SMTP server that the settings name for it (EwsSmtpHost/EwsSmtpPort).
        [Fact]
        public void Crm_contact_mail_of_an_office_365_user_goes_out_through_ews()
        {
            int port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["EwsSmtpPort"]);
            int type = Landaro.Parameters.user_mail_settings.mail_type;
            using (var smtp = new SmtpListener(port))
            {
                try
                {
                    // The SMTP server of the user's settings is not the one EWS reaches: nothing listens there.
                    int closedPort;
                    using (var gone = new SmtpListener()) closedPort = gone.Port;
                    SendEmailForm form = SendEmailFormTests.MailFromCrm(closedPort, new List<string>(), user_mail_type.office365);

                    Assert.True(smtp.Received.Wait(10000), string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                    Assert.Equal(new[] { "<kontakt917@example.test>" }, smtp.Recipients);
                    Assert.Contains("Subject: Tilbud 917", smtp.Data);
                    Assert.Contains("From: salg@landaro.test", smtp.Data);
                    Assert.Equal("closed", form.Tag);
                }
                finally
                {
                    SendEmailFormTests.CleanUp();
                    Landaro.Parameters.user_mail_settings.mail_type = type;
                }
            }
        }
    }
}
