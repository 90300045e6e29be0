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
