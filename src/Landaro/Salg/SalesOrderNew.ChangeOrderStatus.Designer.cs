namespace Landaro.Salg
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Windows.Forms;

    public partial class SalesOrderNew : Form
    {
        #region -------------- # rapport_file_exits #  --------------
        private string rapport_file_exits(string report, string report_name)
        {
            string report_suffix = get_filename_suffix(report);
            string base_dir = System.AppDomain.CurrentDomain.BaseDirectory;
            string report_path = base_dir + "\\Reports\\frx\\_Org\\System\\";

            string search_file_name = report_name + "*.*";
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(report_path);
            System.IO.FileInfo[] rgFiles = di.GetFiles(search_file_name);

            System.Data.DataTable sqlTable = new System.Data.DataTable();
            sqlTable.Columns.Add("filename", typeof(string));
            sqlTable.Columns.Add("display", typeof(string));
            sqlTable.Columns.Add("suffix", typeof(string));

            bool found_item = false;

            foreach (System.IO.FileInfo fi in rgFiles)
            {
                string file_name = fi.Name;
                string file_suffix = get_filename_suffix(file_name);

                sqlTable.Rows.Add(new object[] { file_name, "Faktura (" + file_suffix + ")", file_suffix });

                if (!found_item && file_suffix == report_suffix)
                    found_item = true;
            }

            if (!found_item)
                report_suffix = "dk";

            return report_suffix;
        }

        private string get_filename_suffix(string filename)
        {
            string search_prefix = "_";
            string search_last = ".";

            int start = filename.IndexOf(search_prefix) + search_prefix.Length;
            int end = filename.LastIndexOf(search_last);

            return filename.Substring(start, end - start);
        }
        #endregion
        #region -------------- # change_orderstatus_tilbud #  --------------
        private bool change_orderstatus_tilbud()
        {
            bool ret_val = false;

            if (gridBilag.ActiveRow != null)
            {
                // [ REPORT SUFFIX ] 
                string report_suffix = "dk";

                Landaro.Reports.ReportDetail rDetail = new Reports.ReportDetail(null, "OrdreTilbud", 1, null, 3, report_suffix);

                Landaro.Parameters.debitor_settings ds = new Parameters.debitor_settings(cbFakKundeNr.Text);

                string file_name = "";
                if (ds.report_invoice == "")
                    file_name = "OrdreTilbud_dk.frx";
                else
                    file_name = ds.report_invoice;

                report_suffix = get_filename_suffix(file_name);
                if (!file_name.StartsWith("OrdreTilbud"))
                {
                    file_name = "OrdreTilbud_" + report_suffix + ".frx";
                }

                string exists_report_suffix = rapport_file_exits(file_name, "OrdreTilbud");
                if (report_suffix != exists_report_suffix)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    report_suffix = "dk";
                }

                Landaro.Functions.PromptPrint_lang form = new Functions.PromptPrint_lang(true, "OrdreTilbud_" + report_suffix + ".frx", "Tilbud", "System");
                form.tbNumberOfCopies.Value = rDetail.NumCopies;
                DialogResult d = form.ShowDialog();

                if (d == DialogResult.OK)
                {
                    report_suffix = form.cb_report.Value.ToString();
                    Utilities.GlobalVar.PrintOutputTo = form.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)form.tbNumberOfCopies.Value;
                }
                else if (d == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                form.Dispose();

                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    int salesID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out salesID);

                    int orderID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderID);

                    string debitor = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    int exists_tilbudNo = 0;
                    int reporttype = rDetail.DocumentType;

                    //********************* [ udskriv efter system file ] *********************
                    Landaro.DAL.DBReports _reports = new Landaro.DAL.DBReports();
                    System.Data.DataTable SysTable = new System.Data.DataTable();

                    bool print_info_to_db = false;
                    bool pdf_create = false;
                    bool draft_create = false;

                    try
                    {
                        SysTable = _reports.GetSystemFileReportToPrint(reporttype, rDetail.ReportType, rDetail.ReportGroup);
                        for (int sysR = 0; sysR < SysTable.Rows.Count; sysR++)
                        {
                            Landaro.Reports.report_classes rClass = new Reports.report_classes(rDetail, false, false);
                            print_info_to_db = false;
                            pdf_create = false;

                            if (Utilities.GlobalVar.PrintOutputTo < 2)
                            {
                                if (exists_tilbudNo <= 0)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        exists_tilbudNo = orderID;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                        exists_tilbudNo = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                }

                                bool b = rClass.PrintSalgsBilagFlow(rDetail, salesID, exists_tilbudNo, (int)SysTable.Rows[sysR]["Numcopies"], report_suffix, "Tilbud", true);
                                if (b == true)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        draft_create = true;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                    {
                                        pdf_create = true;

                                        try
                                        {
                                            FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_tilbudNo, 1, report_suffix, "Tilbud", "OrdreTilbud");
                                            if (rsource != null)
                                            {
                                                try
                                                {
                                                    rClass.ReportToDatabaseOrderDoc(rsource, exists_tilbudNo.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", tbPDFMail.Text, 0, "", 20, debitor, salesID, false, Utilities.DocHistoryDocTypes.SalesOffer, orderID.ToString());
                                                }
                                                finally
                                                {
                                                    rsource.Dispose();
                                                }
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            System.Windows.Forms.MessageBox.Show("PDF kopi af tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bool isValidMail = false;

                                try
                                {
                                    if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text))
                                        isValidMail = true;
                                    else
                                        isValidMail = false;
                                }
                                catch
                                {
                                    isValidMail = false;
                                }

                                if (isValidMail)
                                {
                                    if (exists_tilbudNo <= 0)
                                        exists_tilbudNo = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");

                                    try
                                    {
                                        FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_tilbudNo, 1, report_suffix, "Tilbud", "OrdreTilbud");
                                        if (rsource != null)
                                        {
                                            int report_id = rClass.ReportToDatabaseOrderDoc(rsource, exists_tilbudNo.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", tbPDFMail.Text, 0, "", 20, debitor, salesID, true, Utilities.DocHistoryDocTypes.SalesOffer, orderID.ToString());
                                            rsource.Dispose();
                                            print_info_to_db = true;

                                            try
                                            {
                                                if (Landaro.Utilities.LicenseUtils.ModMailService == true)
                                                {
                                                    System.Data.DataTable dtRepFile = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(report_id);

                                                    if (dtRepFile.Rows.Count > 0)
                                                    {
                                                        System.Data.DataRow drRepFile = dtRepFile.Rows[0];

                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(drRepFile, "Salgsordre");
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", ex, "");
                                            }

                                        }
                                    }
                                    catch (Exception esave)
                                    {
                                        System.Windows.Forms.MessageBox.Show("PDF tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " kunne ikke dannes eller gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                        }

                    }
                    catch (Exception eload)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + eload.StackTrace + " ]");
                    }

                    if (print_info_to_db)
                    {
                        System.Windows.Forms.MessageBox.Show("Tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " er gemt som PDF tilbud!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (pdf_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (draft_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Tilbud " + orderID.ToString() + "-" + exists_tilbudNo.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }

                }

            }


            return ret_val;
        }
        #endregion
        #region -------------- # change_orderstatus_ordre #  --------------

        private bool change_orderstatus_ordre()
        {
            bool ret_val = false;

            if (gridBilag.ActiveRow != null)
            {
                // [ REPORT SUFFIX ] 
                string report_suffix = "dk";

                Landaro.Reports.ReportDetail rDetail = new Reports.ReportDetail(null, "OrdreOrdre", 2, null, 3, report_suffix);

                Landaro.Parameters.debitor_settings ds = new Parameters.debitor_settings(cbFakKundeNr.Text);

                string file_name = "";
                if (ds.report_invoice == "")
                    file_name = "OrdreOrdre_dk.frx";
                else
                    file_name = ds.report_invoice;

                report_suffix = get_filename_suffix(file_name);
                if (!file_name.StartsWith("OrdreOrdre"))
                {
                    file_name = "OrdreOrdre_" + report_suffix + ".frx";
                }

                string exists_report_suffix = rapport_file_exits(file_name, "OrdreOrdre");
                if (report_suffix != exists_report_suffix)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    report_suffix = "dk";
                }

                Landaro.Functions.PromptPrint_lang form = new Functions.PromptPrint_lang(true, "OrdreOrdre_" + report_suffix + ".frx", "Ordre", "System");
                form.tbNumberOfCopies.Value = rDetail.NumCopies;
                DialogResult d = form.ShowDialog();

                if (d == DialogResult.OK)
                {
                    report_suffix = form.cb_report.Value.ToString();
                    Utilities.GlobalVar.PrintOutputTo = form.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)form.tbNumberOfCopies.Value;
                }
                else if (d == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                form.Dispose();

                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    int salesID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out salesID);

                    int orderID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderID);

                    string debitor = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    int exists_ordreNo = 0;
                    int reporttype = rDetail.DocumentType;

                    //********************* [ udskriv efter system file ] *********************
                    Landaro.DAL.DBReports _reports = new Landaro.DAL.DBReports();
                    System.Data.DataTable SysTable = new System.Data.DataTable();

                    bool print_info_to_db = false;
                    bool pdf_create = false;
                    bool draft_create = false;

                    try
                    {
                        SysTable = _reports.GetSystemFileReportToPrint(reporttype, rDetail.ReportType, rDetail.ReportGroup);
                        for (int sysR = 0; sysR < SysTable.Rows.Count; sysR++)
                        {
                            Landaro.Reports.report_classes rClass = new Reports.report_classes(rDetail, false, false);
                            print_info_to_db = false;
                            pdf_create = false;

                            if (Utilities.GlobalVar.PrintOutputTo < 2)
                            {
                                if (exists_ordreNo <= 0)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        exists_ordreNo = orderID;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                        exists_ordreNo = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                }

                                bool b = rClass.PrintSalgsBilagFlow(rDetail, salesID, exists_ordreNo, (int)SysTable.Rows[sysR]["Numcopies"], report_suffix, "Ordre", true);
                                if (b == true)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        draft_create = true;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                    {
                                        pdf_create = true;

                                        try
                                        {
                                            FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_ordreNo, 1, report_suffix, "Ordre", "OrdreOrdre");
                                            if (rsource != null)
                                            {
                                                try
                                                {
                                                    rClass.ReportToDatabaseOrderDoc(rsource, exists_ordreNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", tbPDFMail.Text, 0, "", 21, debitor, salesID, false, Utilities.DocHistoryDocTypes.SalesOrder, orderID.ToString());
                                                }
                                                finally
                                                {
                                                    rsource.Dispose();
                                                }
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            System.Windows.Forms.MessageBox.Show("PDF kopi af ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bool isValidMail = false;

                                try
                                {
                                    if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text))
                                        isValidMail = true;
                                    else
                                        isValidMail = false;
                                }
                                catch
                                {
                                    isValidMail = false;
                                }

                                if (isValidMail)
                                {
                                    if (exists_ordreNo <= 0)
                                        exists_ordreNo = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("ordre", "Salg");

                                    try
                                    {
                                        FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_ordreNo, 1, report_suffix, "Ordre", "OrdreOrdre");
                                        if (rsource != null)
                                        {
                                            int report_id = rClass.ReportToDatabaseOrderDoc(rsource, exists_ordreNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", tbPDFMail.Text, 0, "", 21, debitor, salesID, true, Utilities.DocHistoryDocTypes.SalesOrder, orderID.ToString());
                                            rsource.Dispose();
                                            print_info_to_db = true;

                                            try
                                            {
                                                if (Landaro.Utilities.LicenseUtils.ModMailService == true)
                                                {
                                                    System.Data.DataTable dtRepFile = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(report_id);

                                                    if (dtRepFile.Rows.Count > 0)
                                                    {
                                                        System.Data.DataRow drRepFile = dtRepFile.Rows[0];

                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(drRepFile, "Salgsordre");
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", ex, "");
                                            }
                                        }
                                    }
                                    catch (Exception esave)
                                    {
                                        System.Windows.Forms.MessageBox.Show("PDF ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " kunne ikke dannes eller gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                        }

                    }
                    catch (Exception eload)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + eload.StackTrace + " ]");
                    }

                    if (print_info_to_db)
                    {
                        System.Windows.Forms.MessageBox.Show("Ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " er gemt som PDF tilbud!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (pdf_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (draft_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Ordre " + orderID.ToString() + "-" + exists_ordreNo.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }

                }

            }


            return ret_val;
        }
        #endregion
        #region -------------- # change_orderstatus_folgeseddel #  --------------
        private bool change_orderstatus_folgeseddel()
        {
            bool ret_val = false;

            if (gridBilag.ActiveRow != null)
            {
                // [ REPORT SUFFIX ] 
                string report_suffix = "dk";

                Landaro.Reports.ReportDetail rDetail = new Reports.ReportDetail(null, "OrdreFolgeseddel", 6, null, 3, report_suffix);

                Landaro.Parameters.debitor_settings ds = new Parameters.debitor_settings(cbFakKundeNr.Text);

                string file_name = "";
                if (ds.report_invoice == "")
                    file_name = "OrdreFolgeseddel_dk.frx";
                else
                    file_name = ds.report_invoice;

                report_suffix = get_filename_suffix(file_name);
                if (!file_name.StartsWith("OrdreFolgeseddel"))
                {
                    file_name = "OrdreFolgeseddel_" + report_suffix + ".frx";
                }

                string exists_report_suffix = rapport_file_exits(file_name, "OrdreFolgeseddel");
                if (report_suffix != exists_report_suffix)
                {
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Følgeseddel] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    report_suffix = "dk";
                }

                Landaro.Functions.PromptPrint_lang form = new Functions.PromptPrint_lang(true, "OrdreFolgeseddel_" + report_suffix + ".frx", "Følgeseddel", "System");
                form.tbNumberOfCopies.Value = rDetail.NumCopies;
                DialogResult d = form.ShowDialog();

                if (d == DialogResult.OK)
                {
                    report_suffix = form.cb_report.Value.ToString();
                    Utilities.GlobalVar.PrintOutputTo = form.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)form.tbNumberOfCopies.Value;
                }
                else if (d == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                form.Dispose();

                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    int salesID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out salesID);

                    int orderID = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out orderID);

                    string debitor = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    int exists_folgesedle = 0;
                    int reporttype = rDetail.DocumentType;

                    //********************* [ udskriv efter system file ] *********************
                    Landaro.DAL.DBReports _reports = new Landaro.DAL.DBReports();
                    System.Data.DataTable SysTable = new System.Data.DataTable();

                    bool print_info_to_db = false;
                    bool pdf_create = false;
                    bool draft_create = false;

                    try
                    {
                        SysTable = _reports.GetSystemFileReportToPrint(reporttype, rDetail.ReportType, rDetail.ReportGroup);
                        for (int sysR = 0; sysR < SysTable.Rows.Count; sysR++)
                        {
                            Landaro.Reports.report_classes rClass = new Reports.report_classes(rDetail, false, false);
                            print_info_to_db = false;
                            pdf_create = false;

                            if (Utilities.GlobalVar.PrintOutputTo < 2)
                            {
                                if (exists_folgesedle <= 0)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        exists_folgesedle = orderID;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                        exists_folgesedle = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                                }

                                bool b = rClass.PrintSalgsBilagFlow(rDetail, salesID, exists_folgesedle, (int)SysTable.Rows[sysR]["Numcopies"], report_suffix, "Følgeseddel", true);
                                if (b == true)
                                {
                                    if (Utilities.GlobalVar.PrintOutputTo == 0)
                                        draft_create = true;
                                    else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                    {
                                        pdf_create = true;

                                        try
                                        {
                                            FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_folgesedle, 1, report_suffix, "Følgeseddel", "OrdreFolgeseddel");
                                            if (rsource != null)
                                            {
                                                try
                                                {
                                                    rClass.ReportToDatabaseOrderDoc(rsource, exists_folgesedle.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", tbPDFMail.Text, 0, "", 22, debitor, salesID, false, Utilities.DocHistoryDocTypes.DeliveryNote, orderID.ToString());
                                                }
                                                finally
                                                {
                                                    rsource.Dispose();
                                                }
                                            }
                                        }
                                        catch (Exception esave)
                                        {
                                            System.Windows.Forms.MessageBox.Show("PDF kopi af følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                bool isValidMail = false;

                                try
                                {
                                    if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text))
                                        isValidMail = true;
                                    else
                                        isValidMail = false;
                                }
                                catch
                                {
                                    isValidMail = false;
                                }

                                if (isValidMail)
                                {
                                    if (exists_folgesedle <= 0)
                                        exists_folgesedle = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");

                                    try
                                    {
                                        FastReport.Report rsource = rClass.Build_DebOrdreDoc(rDetail, salesID, exists_folgesedle, 1, report_suffix, "Følgeseddel", "OrdreFolgeseddel");
                                        if (rsource != null)
                                        {
                                            int report_id = rClass.ReportToDatabaseOrderDoc(rsource, exists_folgesedle.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", tbPDFMail.Text, 0, "", 22, debitor, salesID, true, Utilities.DocHistoryDocTypes.DeliveryNote, orderID.ToString());
                                            rsource.Dispose();
                                            print_info_to_db = true;

                                            try
                                            {
                                                if (Landaro.Utilities.LicenseUtils.ModMailService == true)
                                                {
                                                    System.Data.DataTable dtRepFile = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(report_id);

                                                    if (dtRepFile.Rows.Count > 0)
                                                    {
                                                        System.Data.DataRow drRepFile = dtRepFile.Rows[0];

                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(drRepFile, "Salgsordre");
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                            }
                                        }
                                    }
                                    catch (Exception esave)
                                    {
                                        System.Windows.Forms.MessageBox.Show("PDF følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " kunne ikke dannes eller gemmes [ Fejl: " + esave.Message + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                    catch (Exception eload)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + eload.StackTrace + " ]");
                    }

                    if (print_info_to_db)
                    {
                        System.Windows.Forms.MessageBox.Show("Følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " er gemt som PDF tilbud!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (pdf_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = true;
                    }
                    else if (draft_create)
                    {
                        System.Windows.Forms.MessageBox.Show("Følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Følgeseddel " + orderID.ToString() + "-" + exists_folgesedle.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ret_val = false;
                    }
                }
            }

            return ret_val;
        }
        #endregion
        #region -------------- # change_orderstatus_FakUdlaes #  --------------
        private bool change_orderstatus_FakUdlaes()
        {
            bool ret_val = true;

            return ret_val;
        }
        #endregion


    }
}
