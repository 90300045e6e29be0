namespace Landaro.Debitor
{
    using System;
    using System.Windows.Forms;

    public partial class Debitorkartotek : System.Windows.Forms.Form
    {
        private void bu_external_account_statement_Click(object sender, EventArgs e)
        {
            try
            {
                string country_code = "dk";
                Landaro.Reports.ReportDetail rd = new Landaro.Reports.ReportDetail(null, "DebKontoudtogEkstern", null, null, null, country_code);

                Landaro.Parameters.debitor_settings dd = new Landaro.Parameters.debitor_settings(this.eDebitorNr.Text);
                string report_file = "";
                if (dd.report_invoice == "")
                    report_file = "DebKontoudtogEkstern_dk.frx";
                else
                    report_file = dd.report_invoice;

                using (Landaro.Functions.PromptPrint_lang frm = new Landaro.Functions.PromptPrint_lang(true, true, report_file, "Kontoudtog", "System"))
                {
                    frm.tbNumberOfCopies.Value = rd.NumCopies;
                    frm.form_name = "Udskriv ekstern kontoudtog";
                    DialogResult res = frm.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        country_code = frm.cb_report.Value.ToString();
                        Landaro.Utilities.GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                        Landaro.Utilities.GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                        Landaro.Utilities.GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        Landaro.Utilities.GlobalVar.PrintOutputTo = 0;
                        Landaro.Utilities.GlobalVar.PrintCopies = 1;
                    }
                } //kontoudtog


                if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    using (GlobalFormLib.SelectFromToDates frms = new GlobalFormLib.SelectFromToDates())
                    {

                        frms.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfLastMonth();
                        frms.dtpListSlutDate.DateTime = System.DateTime.Today;
                        frms.cb_01.Visible = true;
                        frms.cb_01.Checked = true;
                        frms.cb_01.Text = "Åbne poster";
                        frms.cb_02.Visible = true;
                        frms.cb_02.Checked = true;
                        frms.cb_02.Text = "Lukkede poster";

                        frms._thisMode = "thismonth";
                        DateTime dt = new DateTime();
                        DateTime.TryParse(Landaro.Utilities.GlobalVar.FromYear, out dt);
                        frms.ThisFiscalYear_start = dt;
                        DialogResult dsms = frms.ShowDialog();
                        if (dsms == DialogResult.OK)
                        {
                            DateTime from_date = frms.dtpListStartDate.DateTime;
                            DateTime to_date = frms.dtpListSlutDate.DateTime;
                            bool open_item = frms.cb_01.Checked;
                            bool closed_item = frms.cb_02.Checked;

                            Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);
                            if (Landaro.Utilities.GlobalVar.PrintOutputTo == 0 || Landaro.Utilities.GlobalVar.PrintOutputTo == 1) //Skærm og Printer
                            {
                                string preview = Landaro.Utilities.GlobalVar.PrintOutputTo == 0 ? "Skærm" : "Printer";

                                if (rc.PrintDebKontoudtog_external(rd, 6, this.eDebitorNr.Text, from_date, to_date, open_item, closed_item, country_code))
                                {
                                    Landaro.BusinessLogic.BookingFuncs.CreateDocHistory(Landaro.Utilities.DocHistoryLinkFromModule.Debitor, this.eDebitorNr.Text, Landaro.Utilities.DocHistoryDocTypes.Debitor, "Udskrevet kontoudtog", "Periode " + from_date.ToShortDateString() + "-" + to_date.ToShortDateString() + "\nTil:" + preview);
                                }
                                else
                                {
                                    MessageBox.Show("Der findes ingen poster på " + this.eDebitorNr.Text + "\ni den angivet periode!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else if (Landaro.Utilities.GlobalVar.PrintOutputTo == 2 || Landaro.Utilities.GlobalVar.PrintOutputTo == 3)
                            {
                                bool validEmail = false;
                                try
                                {
                                    System.Net.Mail.MailAddress addr = new System.Net.Mail.MailAddress(this.ePDFMail.Text);
                                    validEmail = true;
                                }
                                catch
                                {
                                    validEmail = false;
                                }
                                if (validEmail)
                                {
                                    Landaro.Reports.report_classes rc_pdf = new Landaro.Reports.report_classes(rd, false, false);

                                    try
                                    {
                                        FastReport.Report r = rc_pdf.Build_DebKontoudtog_external(rd, this.eDebitorNr.Text, from_date, to_date, open_item, closed_item, country_code);
                                        if (r != null)
                                        {
                                            int email_id = rc_pdf.ReportToDatabase(r, this.eDebitorNr.Text, "DebKontoudtogEkstern", "Ekstern kontoudtog", 1, "pdf", this.ePDFMail.Text, 0, "");
                                            r.Dispose();
                                            string log_str = "Periode " + from_date.ToShortDateString() + "-" + to_date.ToShortDateString() + "\nSendt kontoudtog på PDF til Mail: " + this.ePDFMail.Text;

                                            if (email_id > 0)
                                            {
                                                System.Data.DataTable dt_file = Landaro.MailService.LandaroDataFunc.GetAllPDFMailAttacments(email_id);
                                                if (dt_file.Rows.Count > 0)
                                                {
                                                    if (dt_file.Rows[0]["FileData"] != DBNull.Value)
                                                    {
                                                        Byte[] FileData = (Byte[])dt_file.Rows[0]["FileData"];
                                                        Landaro.BusinessLogic.BookingFuncs.CreateDocHistory(Landaro.Utilities.DocHistoryLinkFromModule.Debitor, this.eDebitorNr.Text, Landaro.Utilities.DocHistoryDocTypes.Debitor, "Mail kontoudtog", log_str, FileData);
                                                    }
                                                    else
                                                        Landaro.BusinessLogic.BookingFuncs.CreateDocHistory(Landaro.Utilities.DocHistoryLinkFromModule.Debitor, this.eDebitorNr.Text, Landaro.Utilities.DocHistoryDocTypes.Debitor, "Mail kontoudtog", log_str);
                                                }
                                                else
                                                    Landaro.BusinessLogic.BookingFuncs.CreateDocHistory(Landaro.Utilities.DocHistoryLinkFromModule.Debitor, this.eDebitorNr.Text, Landaro.Utilities.DocHistoryDocTypes.Debitor, "Mail kontoudtog", log_str);
                                            }
                                            else
                                                Landaro.BusinessLogic.BookingFuncs.CreateDocHistory(Landaro.Utilities.DocHistoryLinkFromModule.Debitor, this.eDebitorNr.Text, Landaro.Utilities.DocHistoryDocTypes.Debitor, "Mail kontoudtog", log_str);

                                            try
                                            {
                                                if (Landaro.Utilities.GlobalVar.PrintOutputTo == 2)
                                                {

                                                    if (Landaro.Utilities.LicenseUtils.ModMailService)
                                                    {
                                                        System.Data.DataTable dkt = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(email_id);
                                                        if (dkt.Rows.Count > 0)
                                                        {
                                                            System.Data.DataRow dr = dkt.Rows[0];
                                                            Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitorkartotek");
                                                        }
                                                    }
                                                }
                                                else if (Landaro.Utilities.GlobalVar.PrintOutputTo == 3)
                                                {
                                                    string subject = "Kontoudtog: " + this.eDebitorNr.Text + " " + this.eNavn.Text;
                                                    string send_to_mail = this.ePDFMail.Text;
                                                    string SMTP_to_use = "";
                                                    string modul_no = this.eDebitorNr.Text;
                                                    string document_name = "Kontoudtog";

                                                    Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(subject, send_to_mail, SMTP_to_use, modul_no, document_name, email_id);
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                            }
                                            if (Landaro.Utilities.GlobalVar.PrintOutputTo == 2)
                                                MessageBox.Show("Mail med kontoudtog for debitor " + this.eDebitorNr.Text + " ligger klar til mailservicen.", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            if (Landaro.Utilities.GlobalVar.PrintOutputTo == 3)
                                                MessageBox.Show("Mail med kontoudtog for debitor " + this.eDebitorNr.Text + " er klar til afsendelse i outlook.", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                            MessageBox.Show("Der findes ingen poster på " + this.eDebitorNr.Text + "\n i den angivet periode!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    }
                                    catch (Exception ex)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs bu_external_account_statement_Click (#PDF)", ex, "");
                                        MessageBox.Show("Kontoudtog for debitor " + this.eDebitorNr.Text + " kunne ikke dannes!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        } //dsms

                    } //using kontoudtog
                }



            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs buPrintKontoudtog_Click (#FULL)", ex, "");
            }
        }

        private void bu_sales_specifics_Click(object sender, System.EventArgs e)
        {
            if (this.gridDebitor.ActiveRow == null)
                return;
            object value = this.gridDebitor.ActiveRow.Cells["DebitorNr"].Value;

            string deb_no = System.Convert.ToString(value);

            using (GlobalFormLib.SelectFromToDates frms = new GlobalFormLib.SelectFromToDates())
            {

            frms.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfLastMonth();
            frms.dtpListSlutDate.DateTime = System.DateTime.Today;
            frms.cb_01.Visible = false;
            frms.cb_01.Checked = false;
            frms.cb_01.Text = "";
            frms.cb_02.Visible = false;
            frms.cb_02.Checked = false;
            frms.cb_02.Text = "";

            frms._thisMode = "thismonth";
            DateTime dt = new DateTime();
            DateTime.TryParse(Landaro.Utilities.GlobalVar.FromYear, out dt);
            frms.ThisFiscalYear_start = dt;
            DialogResult dsms = frms.ShowDialog();
            if (dsms == DialogResult.OK)
            {

                DateTime from_date = frms.dtpListStartDate.DateTime;
                DateTime to_date = frms.dtpListSlutDate.DateTime;
                string country_code = "dk";


                Landaro.Reports.ReportDetail rd = new Landaro.Reports.ReportDetail(null, "Deb_sales_specifics", null, null, null, country_code);

                Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);
                if (rc.Print_deb_sales_specifics(rd, deb_no, from_date, to_date, false, country_code))
                { }
                else
                {
                    MessageBox.Show("Statistik på " + deb_no + " kunne ikke udskrives \nPrøv igen!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            }
        }


        private void btn_adr_lbl_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (Landaro.DAL.db_conn cn = new Landaro.DAL.db_conn(this.Name))
                {
                    System.Data.DataTable dt_lb = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(this.eDebitorNr.Text, cn.da);

                    string country_code = "dk";
                    Landaro.Reports.ReportDetail rd = new Landaro.Reports.ReportDetail(null, "Deb_Labels", null, null, null, country_code);
                    Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);
                    if (rc.Print_Deb_labels(rd, dt_lb, false, country_code))
                    { }
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs btn_adr_lbl_Click (#FULL)", ex, "");
            }
        }


        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int cnt = 0;
            this.cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand ug = e.Layout.Bands[0];

            for (int i = 0; i <= ug.Columns.Count - 1; i++)
            {
                ug.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = ug.Columns[i];
            }
            cnt = cnt + 1;
            ug.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            ug.Columns["delevery_name"].Width = 150;
            ug.Columns["delevery_name"].Header.VisiblePosition = cnt;
            ug.Columns["delevery_name"].Hidden = false;
            ug.Columns["delevery_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Debitorkartotek.designer Dispose (#FULL)", ex, ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
