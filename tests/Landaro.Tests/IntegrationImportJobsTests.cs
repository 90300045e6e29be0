using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Apacta;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // The integration jobs that no other test runs from where the program starts them: the Ediva import
    // of the purchase order screen's menu, the Apacta import of the main form's data-import loop and the main form's
    // mail service.
    [Collection("Database")]
    public class IntegrationImportJobsTests
    {
        // "Indlæs" of the purchase order screen's Ediva group (shown when the company's document scan provider is
        // Ediva): each export file in the Ediva folder becomes a draft purchase invoice of its supplier, one account
        // line each, and the file goes to Done. The same invoice sent again is only imported if the user says so.
        [Fact]
        public void Ediva_import_makes_a_purchase_invoice_of_each_export_file_and_asks_before_importing_one_again()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "i23-ediva-" + Guid.NewGuid().ToString("N"));
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr = 'I23-K1'); DELETE FROM PurchTable_TMP WHERE FakKundeNr = 'I23-K1';"
                + " DELETE FROM Kreditor WHERE KreditorNr = 'I23-K1'";
            string settings = Convert.ToString(Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"));
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'I23-K1', 'Ediva Leverandør', 1, 'DKK', 1, 1, 1, 1)");
            GlobalVar.FixedAccounts = null;
            Directory.CreateDirectory(folder);
            void Send() => File.WriteAllText(Path.Combine(folder, "ediva-4711.xml"), "<Export><Data><Id>4711</Id><Field1>1</Field1><Field2>I23-K1</Field2><Field3>Ediva Leverandør</Field3>"
                + "<Field4>2026-03-02</Field4><Field5>2026-03-02</Field5><Field6>2026-03-10</Field6><Field7>800</Field7><Field8>200</Field8><Field9>1000</Field9><Field10>DKK</Field10>"
                + "<Field11>F-2301</Field11><Field12>0</Field12><Field22>Kontorartikler</Field22>"
                + "<DataLine><Field1>K1</Field1><Field2>2710</Field2><Field3>Kontorartikler</Field3><Field5>I25</Field5><Field6>1000</Field6><Field7>Papir</Field7></DataLine></Data></Export>");
            Send();
            try
            {
                // The company's document scan set-up as the company screen saves it (the import reloads it).
                company_settings.settings = 1;
                company_settings.doc_scan_status = true;
                company_settings.doc_scan_provider = "Ediva";
                company_settings.doc_scan_import_folder = folder;
                company_settings.save_settings();
                using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                {
                    UltraExplorerBarItem item = Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "Ediva_get_all");
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(item));
                    string trail = string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())).Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                    Assert.True(File.Exists(Path.Combine(folder, "Done", "ediva-4711.xml")), trail);
                    Assert.Equal("Ediva Leverandør|F-2301|4711|2026-03-02|1000.00", Convert.ToString(Exec("SELECT FakKundeNavn + '|' + KreBilagsNr + '|' + CAST(requisition_number AS varchar(10)) + '|' + CONVERT(varchar(10), BilagsDato, 120) + '|' + CAST(Ialt AS varchar(20))"
                        + " FROM PurchTable_TMP WHERE FakKundeNr = 'I23-K1'")));
                    // The line amount includes VAT: 1000 is 800 net at the supplier's 25 %.
                    Assert.Equal("2710|Papir|800.00|25.00000", Convert.ToString(Exec("SELECT VareNr + '|' + Betegnelse + '|' + CAST(Ialt AS varchar(20)) + '|' + CAST(MomsPct AS varchar(20))"
                        + " FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr = 'I23-K1')")));

                    // Sent again: the user is asked, and cancelled the invoice is not made twice and waits in the folder.
                    Send();
                    MainFormHost.Dialogs.Clear();
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(item));
                    Assert.Contains(MainFormHost.Dialogs, d => d.Contains("samme Rekvisitionsnr"));
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable_TMP WHERE FakKundeNr = 'I23-K1'")));
                    Assert.True(File.Exists(Path.Combine(folder, "ediva-4711.xml")));
                }
            }
            finally
            {
                Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new SqlParameter("@s", (object)settings ?? DBNull.Value));
                company_settings.settings = 1;
                Exec(Clean);
                GlobalVar.FixedAccounts = null;
                Directory.Delete(folder, true);
            }
        }

        // The data-import loop's Apacta step (bw_DataImport_DoWork), for the user that the work order settings name:
        // a project of a status that is fetched becomes a work order of its customer and moves on in the app.
        [Fact]
        public void Data_import_loop_fetches_the_apacta_projects_for_the_user_the_work_order_settings_name()
        {
            _ = MainFormHost.Main;
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I23-D1', 'Apacta loop kunde', 1, 'DKK', 1, 1)");
            GlobalVar.FixedAccounts = null;
            Landaro.Functions.InMemoryLists.Customers(true);
            bool background = workorder_settings.wo_apacta_background_import;
            int user = workorder_settings.wo_apacta_background_userid;
            int connections = System.Net.ServicePointManager.DefaultConnectionLimit;
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            Action restore = () => { };
            string project = null;
            using (var scan = new BilagscanImportTests())
            using (var apacta = new ApactaService(ConfigurationManager.AppSettings["ApactaUrl"]) { Token = ApactaReeftTests.Key })
                try
                {
                    apacta.Start();
                    string contact = (string)apacta.Add("contacts", new { name = "Apacta loop kunde", erp_id = "I23-D1", created = "2026-03-01T08:00:00", modified = "2026-03-01T08:00:00" })["id"];
                    project = ApactaReeftTests.Project(apacta, "Ny ventilation", contact, "st-open");
                    restore = ApactaReeftTests.UseApacta("st-open", "st-fetched");
                    workorder_settings.wo_apacta_background_import = true;
                    workorder_settings.wo_apacta_background_userid = GlobalVar._CurrentUserId;
                    scan.RunImportPass();

                    Assert.Equal("I23-D1|Ny ventilation", Convert.ToString(Exec("SELECT FakKundeNr + '|' + OpgTitle FROM OPGHVD_TMP WHERE mobil_id = @m", new SqlParameter("@m", project))));
                    Assert.Equal("st-fetched", (string)apacta.Items("projects").Single(p => (string)p["id"] == project)["project_status_id"]);
                }
                finally
                {
                    restore();
                    workorder_settings.wo_apacta_background_import = background;
                    workorder_settings.wo_apacta_background_userid = user;
                    System.Net.ServicePointManager.DefaultConnectionLimit = connections;
                    Exec("DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE mobil_id = @m); DELETE FROM OPGHVD_TMP WHERE mobil_id = @m;"
                        + " DELETE FROM Debitor WHERE DebitorNr = 'I23-D1'", new SqlParameter("@m", project ?? ""));
                    Landaro.Functions.InMemoryLists.Customers(true);
                    GlobalVar.FixedAccounts = null;
                }
        }

        // The data-import loop's first job (bw_DataImport_DoWork) claims every waiting row of the company and makes the
        // sales-order rows into orders: a waiting row for another target is let go again, so that it still waits.
        [Fact]
        public void Data_import_loop_lets_go_of_a_waiting_row_that_is_not_for_a_sales_order()
        {
            var main = MainFormHost.Main;
            typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
            int id = Convert.ToInt32(Exec("INSERT INTO DataImport (company, import_to, import_from, c_date, data, import_in_progress, imported) VALUES (1, 'PurchaseOrder', 'i224-test', @d, '{}', 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@d", DateTime.Now)));
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            var loop = new Thread(() => typeof(MainformLandaro).GetMethod("bw_DataImport_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { worker, new DoWorkEventArgs(null) }));
            try
            {
                loop.Start();
                // The pass has begun once the row is stamped as claimed; cancelled then, the loop ends after that pass.
                for (var until = DateTime.Now.AddSeconds(60); Convert.ToInt32(Exec("SELECT COUNT(*) FROM DataImport WHERE id = @id AND import_date IS NOT NULL", new SqlParameter("@id", id))) == 0 && DateTime.Now < until; Thread.Sleep(50))
                    System.Windows.Forms.Application.DoEvents();
                worker.CancelAsync();
                for (var until = DateTime.Now.AddSeconds(120); loop.IsAlive && DateTime.Now < until; Thread.Sleep(50))
                    System.Windows.Forms.Application.DoEvents();
                Assert.False(loop.IsAlive, "the import loop did not stop");
                Assert.Equal("0|0", Convert.ToString(Exec("SELECT CAST(imported AS varchar(1)) + '|' + CAST(import_in_progress AS varchar(1)) FROM DataImport WHERE id = @id", new SqlParameter("@id", id))));
            }
            finally
            {
                worker.CancelAsync();
                Exec("DELETE FROM DataImport WHERE import_from = 'i224-test'");
            }
        }


        // The sender starts itself again whenever it ends: stopped here without that restart.
        private static void StopMailWorkers(MainformLandaro main)
        {
            var sender = Field<BackgroundWorker>(main, "bw_MailServerSender");
            var status = Field<BackgroundWorker>(main, "bw_MailServerStatus");
            if (sender != null)
            {
                sender.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), main, "bw_MailServerSender_RunWorkerCompleted");
                if (sender.WorkerSupportsCancellation) sender.CancelAsync();
            }
            if (status != null && status.WorkerSupportsCancellation) status.CancelAsync();
            for (var until = DateTime.Now.AddSeconds(30); ((sender?.IsBusy ?? false) || (status?.IsBusy ?? false)) && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                System.Windows.Forms.Application.DoEvents();
        }

        // The mail service as the main form starts it after the login (StartMailService): its sender worker sends a mail
        // queued in the company, with its attachment, through the SMTP server of the company's mail service settings.
        [Fact]
        public void Mail_service_started_by_the_main_form_sends_a_queued_mail_through_the_companys_smtp_server()
        {
            Action undo = MailJobsTests.OwnCompany(out MainformLandaro main);
            bool use = GlobalVar.use_landaro_mail_service, startup = generally_settings.mailservice_on_startup;
            mail_service_settings service = mail_service_functions.mail_service;
            using (var smtp = new SmtpListener())
                try
                {
                    // The company's mail service settings entered on its settings screen: the listener, "No SSL", no login.
                    MailJobsTests.MailServiceAt(smtp.Port);
                    var attachments = new Atp.Net.Mail.AttachmentCollection();
                    var pdf = new Atp.Net.Mail.Attachment();
                    pdf.LoadContentFromStream(new MemoryStream(new byte[] { 0x25, 0x50, 0x44, 0x46 }), "faktura-923.pdf");
                    attachments.Add(pdf);
                    mail_service_functions.Create_mail_to_queue_from_sendform("kunde923@example.test", "faktura@landaro.test", "test", "Faktura 923", "<p>Faktura 923.</p>", "", "", attachments);
                    generally_settings.mailservice_on_startup = true;
                    // Mail workers that an earlier start of the service left running would take the queue with their own settings.
                    StopMailWorkers(main);
                    Call(main, "StartMailService");
                    for (var until = DateTime.Now.AddSeconds(60); !smtp.Received.IsSet && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                        System.Windows.Forms.Application.DoEvents();
                    Assert.Contains("<kunde923@example.test>", smtp.Recipients);
                    Assert.Contains("Subject: Faktura 923", smtp.Data);
                    Assert.Contains("faktura-923.pdf", smtp.Data);
                }
                finally
                {
                    StopMailWorkers(main);
                    GlobalVar.use_landaro_mail_service = use;
                    generally_settings.mailservice_on_startup = startup;
                    mail_service_functions.mail_service = service;
                    undo();
                }
        }
    }
}
