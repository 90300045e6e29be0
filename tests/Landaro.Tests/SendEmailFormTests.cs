/*
 * Tests mail sent from the CRM contacts screen against a local SmtpListener that records
 * recipients and message data. MailFromCrm is the shared path for single mails: it stores user
 * mail settings that point at this machine and the given port, then installs an OnDialog handler.
 * That handler fills in and sends the first SendEmailForm through a posted BeginInvoke and records
 * the text of every other dialog. The form's Tag then shows whether the send closed the form
 * ("closed") or the test had to close it ("open"). The mass mail test queues mails for the mail
 * service and sends the queue through MailJobsTests. CleanUp and the finally blocks reset OnDialog
 * and delete what the tests stored, because MainFormHost and the settings are shared between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.CRM;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The send form (037 SendEmailForm) as the CRM contacts screen opens it (032 CRMContacts.ultraExplorerBarLeft_ItemClick, explorer-bar item "Mail"):
    // the mail goes out through the SMTP server of the user's mail settings.
    [Collection("Database")]
    public class SendEmailFormTests
    {
        /// <summary>
        /// Invokes a private instance method with the given arguments, e.g. an event handler with a
        /// null sender.
        /// </summary>
        private static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Reads a private instance field declared on the object's own runtime type.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Yields every descendant control depth-first, each before its own children, so all texts
        /// of a dialog can be joined into one searchable string.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // Saves the user's mail settings as the settings screen does (the mail type given, plain SMTP unless told, at this machine's port, no login),
        // clicks "Mail" on a contact of the CRM contacts screen and, in the send form that opens, types the address
        // and subject and presses send. Returns the form once the send is done.
        internal static SendEmailForm MailFromCrm(int port, List<string> messages, user_mail_type type = user_mail_type.smtp_none)
        {
            _ = MainFormHost.Main;
            // The contact the CRM screen must list, with a valid address so the send form can be
            // filled.
            Exec("INSERT INTO CRMContacts (Company, Name, DebtorNo, CreditorNo, MemberNo, Email, Blocked) VALUES (1, 'Mailkontakt 917', '', '', '', 'kontakt917@example.test', 0)");
            user_mail_settings.mail_type = (int)type;
            user_mail_settings.sender_mail_adress = "salg@landaro.test";
            user_mail_settings.smtp_name = "127.0.0.1";
            user_mail_settings.smtp_account_name = "";
            user_mail_settings.smtp_password = "";
            user_mail_settings.smtp_port = port;
            user_mail_settings.smtp_ssl_mode = 0;
            user_mail_settings.smtp_authMethods = 0;
            // Stores the settings set above. CleanUp deletes the stored row for company 1
            // afterwards.
            user_mail_settings.save_settings(1, 1, 1);
            SendEmailForm sent = null;
            MainFormHost.OnDialog = f =>
            {
                // Any other dialog has its texts recorded and is left to the host by returning
                // false.
                if (!(f is SendEmailForm mail))
                {
                    messages.Add(string.Join(" ", All(f).Select(c => c.Text)));
                    return false;
                }
                // Only the first send form is driven. A later call for the same form returns true
                // without acting again.
                if (sent == null)
                {
                    sent = mail;
                    // A close caused by the send sets Tag to "closed". A close by the finally
                    // below sets "open" first, so ?? keeps it.
                    mail.FormClosing += (s, e) => mail.Tag = mail.Tag ?? "closed";
                    // The fill and send are posted to the form's message queue so they run after
                    // the handler returns and the form is up, not inside the handler.
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            mail.tbMailTo.Text = "kontakt917@example.test";
                            mail.tbMailSubject.Text = "Tilbud 917";
                            InventoryJobsTests.Press(mail, "sendmail");
                        }
                        // The form as the send leaves it: the test reads it, then closes it as its user would.
                        finally { if (mail.Tag == null) { mail.Tag = "open"; mail.Close(); } }
                    }));
                }
                // True tells the host that the send form was handled here.
                return true;
            };
            using (var form = MainFormHost.Open<CRMContacts>("Crm", "CRM kontakter", "", 1))
            {
                var grid = (UltraGrid)typeof(CRMContacts).GetField("gridCrm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Single fails if the contact is missing or duplicated, for example by a row left
                // from an earlier run.
                grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["Name"].Value) == "Mailkontakt 917");
                Call(form, "ultraExplorerBarLeft_ItemClick", null, new ItemEventArgs(new UltraExplorerBarItem("Mail")));
            }
            // Null if no send form was shown.
            return sent;
        }

        /// <summary>
        /// Undoes MailFromCrm: the dialog handler, the contact and the stored user mail settings.
        /// </summary>
        internal static void CleanUp()
        {
            MainFormHost.OnDialog = null;
            Exec("DELETE FROM CRMContacts WHERE Name = 'Mailkontakt 917'");
            Exec("DELETE FROM Parameters WHERE ParmName = 'user_mail_settings' AND Company = 1");
        }

        // "Masse mail" on the CRM contacts screen: the contacts listed with a valid address (two of three here) get the mail
        // typed in the send form, queued for the mail service, which sends them.
        [Fact]
        public void Crm_mass_mail_queues_the_contacts_with_a_valid_address_and_the_mail_service_sends_them()
        {
            _ = MainFormHost.Main;
            // Removes the contacts, the queued mails and the mail service settings of company 1.
            // It runs before and after the test.
            const string Clean = "DELETE FROM CRMContacts WHERE Name LIKE 'Massekontakt %'; DELETE FROM MailService_queue WHERE Company = 1; DELETE FROM Parameters WHERE ParmName = 'mailservice_settings' AND Company = 1";
            Exec(Clean);
            // Three contacts, the third with an address that is not valid, which gives the
            // expected "2 af 3" and one mail error.
            Exec("INSERT INTO CRMContacts (Company, Name, DebtorNo, CreditorNo, MemberNo, Email, Blocked) VALUES (1, 'Massekontakt 1', '', '', '', 'masse1@example.test', 0),"
                + " (1, 'Massekontakt 2', '', '', '', 'masse2@example.test', 0), (1, 'Massekontakt 3', '', '', '', 'ingen adresse', 0)");
            var messages = new List<string>();
            using (var smtp = new SmtpListener())
            {
                // Points the mail service at the listener and returns the action that undoes it in
                // finally.
                Action undo = MailJobsTests.MailServiceAt(smtp.Port);
                // The CRM sender address as the settings screen saves it.
                mailservice_settings.mail_send_from = "crm@landaro.test";
                mailservice_settings.save_settings(1, 0, 1);
                // Each form is handled once; a repeat call for a form already seen returns true
                // without acting.
                var answered = new HashSet<Form>();
                MainFormHost.OnDialog = f =>
                {
                    if (!answered.Add(f)) return true;
                    string text = string.Join(" ", All(f).Select(c => c.Text));
                    messages.Add(text);
                    // The send form is filled with subject and HTML body and sent through the
                    // message queue, as in MailFromCrm. The "Ikke alle på listen" question is
                    // answered Yes to go on with the valid contacts.
                    if (f is SendEmailForm mail)
                        f.BeginInvoke((Action)(() =>
                        {
                            mail.tbMailSubject.Text = "Nyhedsbrev 917";
                            Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(mail, "winFormHtmlEditor1").BodyHtml = "<p>Nyt fra Demo ApS</p>";
                            InventoryJobsTests.Press(mail, "sendmail");
                        }));
                    else if (text.Contains("Ikke alle på listen"))
                        f.DialogResult = DialogResult.Yes;
                    else
                        return false;
                    // Only the send form and the question are handled here; other dialogs return
                    // false above.
                    return true;
                };
                try
                {
                    using (var form = MainFormHost.Open<CRMContacts>("Crm", "CRM kontakter", "", 1))
                    {
                        Call(form, "ultraExplorerBarLeft_ItemClick", null, new ItemEventArgs(new UltraExplorerBarItem("MasseMails")));
                    }
                    // The summary dialog must report two of three sent and one address error.
                    Assert.Contains(messages, m => m.Contains("2 af 3 sendes") && m.Contains("Antal Email fejl: 1"));
                    Assert.Contains(messages, m => m.Contains("Dine mails er afleveret til Landaro Mailservice"));
                    // Queued as mails of the CRM send form (MailBox shows them as such).
                    Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MailService_queue WHERE Company = 1 AND status = 0 AND came_from = 'CRM' AND mailform_id = 200")));

                    // Sends the queued mails, so the listener should now receive them.
                    MailJobsTests.SendQueue();

                    // Waits up to 10 s for the first message, then up to 10 s more, every 50 ms,
                    // until both recipients have arrived.
                    Assert.True(smtp.Received.Wait(10000), string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(messages)));
                    for (var until = DateTime.Now.AddSeconds(10); smtp.Recipients.Count < 2 && DateTime.Now < until; System.Threading.Thread.Sleep(50)) { }
                    // Sorted, because the queue may deliver the two mails in any order.
                    Assert.Equal(new[] { "<masse1@example.test>", "<masse2@example.test>" }, smtp.Recipients.OrderBy(r => r));
                    Assert.Contains("Subject: Nyhedsbrev 917", smtp.Data);
                    // The sender checked here is not the CRM sender address saved above.
                    Assert.Contains("From: faktura@landaro.test", smtp.Data);
                }
                finally
                {
                    MainFormHost.OnDialog = null;
                    undo();
                    Exec(Clean);
                    // Reloads the mail service settings after Clean deleted their row, so the
                    // static values no longer hold the test's sender.
                    mailservice_settings.get_settings(1, 0, 1);
                }
            }
        }

        /// <summary>
        /// Checks recipient, subject and sender on the wire, and that a successful send closes the
        /// form itself.
        /// </summary>
        [Fact]
        public void Crm_contact_mail_goes_to_the_smtp_server_of_the_users_mail_settings()
        {
            using (var smtp = new SmtpListener())
            {
                try
                {
                    // Returns once the CRM screen is disposed, with the send form as the handler
                    // left it.
                    SendEmailForm form = MailFromCrm(smtp.Port, new List<string>());

                    // On timeout the failure lists errors and dialogs to show why nothing arrived.
                    Assert.True(smtp.Received.Wait(10000), string.Join(" | ", MainFormHost.Errors.Select(e => e.ToString()).Concat(MainFormHost.Dialogs)));
                    Assert.Equal(new[] { "<kontakt917@example.test>" }, smtp.Recipients);
                    Assert.Contains("Subject: Tilbud 917", smtp.Data);
                    Assert.Contains("From: salg@landaro.test", smtp.Data);
                    // A mail that went out closes the form.
                    Assert.Equal("closed", form.Tag);
                }
                finally { CleanUp(); }
            }
        }

        /// <summary>
        /// A refused connection must be reported, and the form must stay open so the user can send
        /// again.
        /// </summary>
        [Fact]
        public void Mail_the_smtp_server_refuses_is_reported_and_the_form_stays_open_to_send_again()
        {
            int closedPort;
            // The port of a listener that is disposed at once, so nothing listens there and the
            // connection is refused.
            using (var gone = new SmtpListener()) closedPort = gone.Port;
            var messages = new List<string>();
            try
            {
                SendEmailForm form = MailFromCrm(closedPort, messages);

                // "open" means the send did not close the form and the test's finally had to.
                Assert.Equal("open", form.Tag);
                // The refusal appears among the recorded dialogs as the send failure message.
                Assert.Contains(messages, m => m.Contains("Din meddelse kunne ikke sendes"));
            }
            finally { CleanUp(); }
        }
    }
}
