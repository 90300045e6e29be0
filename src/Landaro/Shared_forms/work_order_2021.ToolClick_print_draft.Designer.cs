using System;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using GlobalFormLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Reports;
using FastReport;

using SendEmailForm = Landaro.MailService.SendEmailForm;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {

        #region Button functions

        #region Print functions

        private void ToolClick_print_draft()
        {
            ///Kun hvis der er flere arbejdsordre skal vi køre dialogen ellers skal vi kun køre reporten.
            using (var db = new db_conn(this.Name))
            {
                DataTable dt_get_first_report = new DataTable();
                dt_get_first_report = db_reports_func.get_report_multi_reports(1, (int)Landaro.Utilities.GlobalEnums.report_module.Arbejdsordrer, db.da);
                if (dt_get_first_report.Rows.Count > 1)
                {
                    /// Multi reports settings 
                    DataTable dtReportValg= new DataTable();
                    ArbejdsordreMultiprint frm_valg = new Landaro.Functions.ArbejdsordreMultiprint((int)GlobalEnums.report_module.Arbejdsordrer);
                    frm_valg.ShowDialog();
                    if (frm_valg.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        dtReportValg = frm_valg._dtRapporterValg.Copy();
                        frm_valg.Dispose();

                        if (dtReportValg.Rows.Count > 0)
                        {
                            if (Validate_InvoiceLines(true, true))
                            {
                                if (mcTab.SelectedTab.Index != 1)
                                {
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                                }

                                if (tcThisBilag.SelectedTab.Index != 0)
                                {
                                    this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                                    this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                                }

                                this.Tag = tools.UnikFormStamp().ToString();
                                this.OkToBook = true;
                                this.SaveWorkOrderContext();
                            }
                            else
                                return;

                            Boolean WorkDocuments = false;
                            if (LicenseUtils.ModDocuments) WorkDocuments = true; else WorkDocuments = false;

                            Landaro.Functions.PromptPrint frm_print = new Landaro.Functions.PromptPrint();
                            
                            frm_print.RemoveFromList = new List<RepOutputType>() { RepOutputType.PDF, RepOutputType.Email, RepOutputType.Fax };
                            
                            frm_print.tbNumberOfCopies.Value = 1;
                            DialogResult dialogResult = frm_print.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = frm_print.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = Convert.ToInt32(frm_print.tbNumberOfCopies.Value);
                            }
                            else if (dialogResult == DialogResult.Cancel)
                            {
                                //Annuller hele udskriften
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                //Output er cancelled, derfor vælger vi at skrive til printer som default.
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            frm_print.Dispose();

                            if (GlobalVar.PrintOutputTo > -1)
                            foreach (DataRow rowRapValg in dtReportValg.Rows)
                            {
                                string langCode = "dk"; //Language code
                                string fromModule = "Arbejdsordre"; //Fra hvilket modul der kaldes?

                                ReportDetailData rdb = ReportDetail.GetReportDetail(null, rowRapValg["ReportName"].ToString(), null, null, null, langCode);
                                rdb.FromModule = fromModule;
                                rdb.NumCopies = GlobalVar.PrintCopies;

                                // Kald udskriften
                                if (ReportsWorkOrder.print_work_order(rdb, BilagsNr, 1, langCode, false, _show_noshow_invoiced_lines, false, db.da))
                                {
                                    //*** Rapporterne kræver ikke noget efter kørsel endnu Husk sql databasen er åben ***
                                } //end if
                            }//end foreach

                            if (WorkDocuments)
                            {
                                RepOutputType rt = (RepOutputType)GlobalVar.PrintOutputTo;
                                if (rt == RepOutputType.PDF && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string validatelines = "";

                                    bool IsOk = true;

                                    string mailadr = tbPDFMail.Text;
                                    string navn = tbFakNavn.Text;

                                    #region Validate lines

                                    try
                                    {

                                        IsOk = true;
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailadr))
                                        {
                                            IsOk = false;
                                            validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                    }
                                    catch
                                    {
                                        IsOk = false;
                                        validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    #endregion //********************* slut validere feltsse mail skal sendes til **************************
                                    if (IsOk)
                                    {

                                        // For at åbne et mail program, jvf. MAPI ??
                                        string mailSubject = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                        string mailAddress = tbPDFMail.Text;
                                        string mailFiles = ""; //modtager en separeret liste([1],[2] osv) eller en fuld mappe(som regex \* ved slutning)

                                        bool isDone = MailService.mail_service_functions.Create_mail_to_Outlook(mailSubject, mailAddress, mailFiles);

                                    } // end if Ok
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Fejl i email", validatelines, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    } // end if not Ok


                                } // End if PDF
                                else if (rt == RepOutputType.Email && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string validatelines = "";

                                    bool IsOk = true;

                                    string mailadr = tbPDFMail.Text;
                                    string navn = tbFakNavn.Text;

                                    #region Validate lines

                                    try
                                    {

                                        IsOk = true;
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailadr))
                                        {
                                            IsOk = false;
                                            validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                    }
                                    catch
                                    {
                                        IsOk = false;
                                        validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    #endregion //********************* slut validere feltsse mail skal sendes til **************************
                                    if (IsOk)
                                    {
                                        List<string> le_mail = new List<string>();
                                                            
                                                            
                                        ///Settings for mails:
                                        le_mail.Add(mailadr);
                                        le_mail.Add("Ref.: arbejdsordre " + BilagsNr.ToString());

                                        bool IsCreated = false;
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref IsCreated);

                                        Int32 test = 0;
                                        Int32.TryParse(user_mail_settings.mail_type.ToString(), out test);

                                        user_mail_type umtype = (user_mail_type)test;
                                        if (umtype == user_mail_type.OUTLOOK)
                                        {
                                            bool SuccesWithOutlook = false;

                                            // TOM string i parameter fil for cliens path Outlook 
                                            if (user_mail_settings.outlook_path == "") if (!SuccesWithOutlook) Landaro.Utilities.MessageBoxLandaroUtil.Show("Opsætning af OUTLOOK", "Der mangler en sti til Outlook i Parameter listen.\n\n!!!Kontakt Forhandleren!!!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            Process[] p = Process.GetProcessesByName("OUTLOOK");
                                            if (p.Length != 0) SuccesWithOutlook = true; else SuccesWithOutlook = false;

                                            if (SuccesWithOutlook || user_mail_settings.outlook_path != "")
                                            {
                                                try
                                                {
                                                    string file_to_mail = "";
                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        file_to_mail = GlobalVar.files_to_mail[0];
                                                    }

                                                    Process p2 = new Process();

                                                    if (SuccesWithOutlook)
                                                        p2.StartInfo.FileName = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                    else
                                                        p2.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);

                                                    if (file_to_mail != "")
                                                        p2.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", mailadr + ";&subject=" + le_mail[1], file_to_mail);
                                                    else
                                                        p2.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", mailadr + ";&subject=" + le_mail[1]);

                                                    p2.Start();
                                                }
                                                catch (Exception ex)
                                                {
                                                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl i email", "Fejlbeskrivelse: " + ex.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                        {
                                            MailService.SendEmailForm frm_mail = new MailService.SendEmailForm(MailCreatedFrom.Modul_Arbejdsordre,
                                                le_mail, MailSendBy.SMTP, GlobalVar.files_to_mail);
                                            frm_mail.Text = "Sendemail";
                                            frm_mail.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription((Enum)MailCreatedFrom.Modul_Arbejdsordre) + " ( Mail sendes til " + navn + " )"; //Afsendt af det modul mail er genereret til!
                                            frm_mail.StartPosition = FormStartPosition.CenterScreen;
                                            frm_mail.ShowDialog();
                                        }





                                    } // end if Ok
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Fejl i email", validatelines, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    } // end if not Ok

                                }

                            }
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskrift", "Ingen udskrifter valgt!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                        }
                }
                else
                    {
                        frm_valg.Dispose();
                    }

                } //End multi print
                else
                {
                    string rapnavn = "";
                    if (dt_get_first_report.Rows.Count == 1) rapnavn = dt_get_first_report.Rows[0]["ReportName"].ToString(); else rapnavn = "ArOrdreToDo";

                    if (this.Validate_InvoiceLines(true, true))
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                        }

                        if (tcThisBilag.SelectedTab.Index != 0)
                        {
                            this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                            this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                        }

                        this.Tag = tools.UnikFormStamp().ToString();
                        int cn;
                        cn = 0;
                        this.OkToBook = true;
                        this.SaveWorkOrderContext();

                        string langCode = "dk"; //Language code
                        string fromModule = "Arbejdsordre"; //Fra hvilket modul der kaldes?
                        /// get report info
                        ReportDetailData rdb = ReportDetail.GetReportDetail(null, rapnavn, null, null, null, langCode);
                        rdb.FromModule = fromModule;

                        ///Settings for mails
                        Boolean WorkDocuments = false;
                        if (LicenseUtils.ModDocuments) WorkDocuments = true; else WorkDocuments = false;

                        Landaro.Functions.PromptPrint frm_print = new Landaro.Functions.PromptPrint();

                        frm_print.RemoveFromList = new List<RepOutputType>() { RepOutputType.Email, RepOutputType.Fax, RepOutputType.PDF }; //Præcis som i Work_order
                        if (WorkDocuments)
                        {
                            frm_print.RemoveFromList = new List<RepOutputType>() { RepOutputType.Email, RepOutputType.Fax }; //Præcis som i Work_order
                        }

                        frm_print.tbNumberOfCopies.Value = rdb.NumCopies;
                        DialogResult dialogResult = frm_print.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = frm_print.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = Convert.ToInt32(frm_print.tbNumberOfCopies.Value);
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            //Annuller hele udskriften
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            //Output er cancelled, derfor vælger vi at skrive til printer som default.
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }
                        frm_print.Dispose();


                        GlobalVar.files_to_mail = new List<string>();
                        if (GlobalVar.PrintOutputTo > -1)
                        {

                            rdb.NumCopies = GlobalVar.PrintCopies;
                            // Kald udskriften
                            if (ReportsWorkOrder.print_work_order(rdb, this.BilagsNr, 1, langCode, false, _show_noshow_invoiced_lines, false, db.da))
                            {
                                //*** Rapporterne kræver ikke noget efter kørsel endnu Husk sql databasen er åben ***
                            } //end if

                            if (WorkDocuments)
                            {
                                RepOutputType rt = (RepOutputType)GlobalVar.PrintOutputTo;
                                if (rt == RepOutputType.Email && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string validatelines = "";

                                    bool IsOk = true;

                                    string mailadr = tbPDFMail.Text;
                                    string navn = tbFakNavn.Text;

                                    #region Validate lines

                                    try
                                    {

                                        IsOk = true;
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailadr))
                                        {
                                            IsOk = false;
                                            validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }

                                    }
                                    catch
                                    {
                                        IsOk = false;
                                        validatelines = validatelines + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    #endregion //********************* slut validere feltsse mail skal sendes til **************************
                                    if (IsOk)
                                    {
                                        List<string> le_mail = new List<string>();


                                        ///Settings for mails:
                                        le_mail.Add(mailadr);
                                        le_mail.Add("Ref.: arbejdsordre " + BilagsNr.ToString());

                                        bool IsCreated = false;
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref IsCreated);

                                        Int32 test = 0;
                                        Int32.TryParse(user_mail_settings.mail_type.ToString(), out test);

                                        user_mail_type umtype = (user_mail_type)test;
                                        if (umtype == user_mail_type.OUTLOOK)
                                        {
                                            bool SuccesWithOutlook = false;

                                            if (user_mail_settings.outlook_path == "") if (!SuccesWithOutlook) Landaro.Utilities.MessageBoxLandaroUtil.Show("Opsætning af OUTLOOK", "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\nhvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            Process[] p = Process.GetProcessesByName("OUTLOOK");
                                            if (p.Length != 0) SuccesWithOutlook = true; else SuccesWithOutlook = false;

                                            if (SuccesWithOutlook && user_mail_settings.outlook_path == "")
                                            {
                                                user_mail_settings.outlook_path = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);

                                                if (IsCreated) user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId); else if (!IsCreated) user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);

                                                SuccesWithOutlook = true;
                                            }

                                            if (SuccesWithOutlook || user_mail_settings.outlook_path != "")
                                            {
                                                try
                                                {
                                                    string file_to_mail = "";
                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        file_to_mail = GlobalVar.files_to_mail[0];
                                                    }

                                                    using (Process p2 = new Process())
                                                    {
                                                        if (SuccesWithOutlook)
                                                            p2.StartInfo.FileName = string.Format("{0}", p[0].Modules[0].FileName);
                                                        else
                                                            p2.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);

                                                        if (file_to_mail != "")
                                                            p2.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", mailadr + ";&subject=" + le_mail[1], file_to_mail);
                                                        else
                                                            p2.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", mailadr + ";&subject=" + le_mail[1]);

                                                        p2.Start();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl i email", "Fejlbeskrivelse: " + ex.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                        {
                                            Landaro.MailService.SendEmailForm frm_mail = new SendEmailForm(MailCreatedFrom.Modul_Arbejdsordre,
                                                le_mail, MailSendBy.NoSend, GlobalVar.files_to_mail);
                                            frm_mail.Text = "Sendemail";
                                            frm_mail.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription((Enum)MailCreatedFrom.Modul_Arbejdsordre) + " ( Mail sendes til " + navn + " )"; //Afsendt af det modul mail er genereret til!
                                            frm_mail.StartPosition = FormStartPosition.CenterScreen;
                                            frm_mail.ShowDialog();
                                        }

                                    } // end if Ok
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Fejl i email", validatelines, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    } // end if not Ok

                                }

                            }

                        }

                    }

                }
            }
        }

        private void ToolClick_print_overview()
        {
            string langCode = "dk"; //Language code
            ReportDetailData rdb = ReportDetail.GetReportDetail(null, "ArOrdreToDoOversigt", null, null, null, langCode);

            Landaro.Functions.PromptPrint frm_print = new Landaro.Functions.PromptPrint();

            frm_print.RemoveFromList = new List<RepOutputType>() { RepOutputType.PDF, RepOutputType.Email, RepOutputType.Fax };

            frm_print.tbNumberOfCopies.Value = rdb.NumCopies;
            DialogResult dialogResult = frm_print.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = frm_print.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = Convert.ToInt32(frm_print.tbNumberOfCopies.Value);
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                //Annuller hele udskriften
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                //Output er cancelled, derfor vælger vi at skrive til printer som default.
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;

            }
            frm_print.Dispose();


            if (GlobalVar.PrintOutputTo > -1)
            {
                ReportsWorkOrder repworkorder = new ReportsWorkOrder(rdb);
                int bookpage = 0;

                if (repworkorder.PrintArbejdsOrdreOversigt(rdb, 1, langCode, bookpage))
                {
                }
            }
        }

        private void ToolClick_print_label()
        {
            string langCode = "dk"; //Language code
            ReportDetailData rdb = ReportDetail.GetReportDetail(null, "ArOrdreLabel", null, null, null, langCode);
            Landaro.Functions.PromptPrint frm_print = new Landaro.Functions.PromptPrint();

            frm_print.RemoveFromList = new List<RepOutputType>() { RepOutputType.PDF, RepOutputType.Email, RepOutputType.Fax };

            frm_print.tbNumberOfCopies.Value = rdb.NumCopies;
            DialogResult dialogResult = frm_print.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = frm_print.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = Convert.ToInt32(frm_print.tbNumberOfCopies.Value);
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                //Annuller hele udskriften
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                //Output er cancelled, derfor vælger vi at skrive til printer som default.
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }

            frm_print.Dispose();

            if (GlobalVar.PrintOutputTo > -1)
            {
                ReportsWorkOrder repworkorder = new ReportsWorkOrder(rdb);

                if (repworkorder.PrintArbejdsOrdreLabel(rdb, this.BilagsNr, 1, langCode, false))
                {
                }

            }
        }

        #endregion Print functions
        #endregion Button functions




    }
}
