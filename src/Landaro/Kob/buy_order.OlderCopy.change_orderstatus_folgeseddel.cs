/*
 * Prints a delivery note for the purchase document selected in gridBilag. A print prompt asks for
 * the report, the output target and the copy count, and the choice is stored in GlobalVar. Then,
 * for each report row read from the database, the note is shown on screen, sent through
 * PrintPurchOrderFlow and stored as a PDF, or built and stored as a PDF for the address in
 * tbPDFMail. The note number is the document's own number for screen output and comes from a
 * number series otherwise. change_orderstatus_folgeseddel returns true only when a print or PDF
 * result was reached, and change_orderstatus_FakUdlaes always returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.GlobalCacheALL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.DAL;
using static Landaro.Reports.EditReport;
using Landaro.ThirdParty;
using Landaro.Reports;
using FastReport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        #region Function Area

        /// <summary>
        /// Returns false without any dialog when gridBilag has no active row, and also when the
        /// user cancels or when only screen output succeeded.
        /// </summary>
        private Boolean change_orderstatus_folgeseddel()
        {
            bool retafprint = false;

            if (gridBilag.ActiveRow != null)
            {
                String RepportName = "dk";
                // Print_Detail supplies NumCopies to seed the dialog, and later DocumentType,
                // ReportType and ReportGroup to select the report rows; "dk" stays the report name
                // only when the dialog does not return OK.
                ReportDetail Print_Detail = new ReportDetail(null, "PurchDeliverynote", 6, null, 8, RepportName);

                PromptPrint_lang PromptPrint = new PromptPrint_lang(true, "PurchDeliverynote", "Følgeseddel", "System");
                PromptPrint.tbNumberOfCopies.Value = Print_Detail.NumCopies;
                // OK takes the user's choices; Cancel sets both values to -1, which skips all
                // printing at the check below; any other result falls back to output 0 with one
                // copy.
                DialogResult result = PromptPrint.ShowDialog();

                if (result == DialogResult.OK)
                {
                    RepportName = PromptPrint.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = PromptPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)PromptPrint.tbNumberOfCopies.Value;
                }
                else if (result == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                // The dialog is disposed only after its values have been copied into RepportName
                // and GlobalVar.
                PromptPrint.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    int CreditnoteNr = 0;
                    // TryParse leaves 0 when the cell text is not an integer, and the same applies
                    // to BilagsNr below.
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out CreditnoteNr);

                    int providessNr = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out providessNr);

                    string FakKundeNr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    // FakYNrID starts at 0 and is only assigned while it is not positive, so once
                    // a positive number is drawn it is reused for every later report row instead
                    // of advancing the series again.
                    int FakYNrID = 0;
                    int FakType = Print_Detail.DocumentType;
                    DBReports Print = new DBReports();
                    DataTable rPP = new DataTable();

                    // isdocpdf and isdocprint are reset for each report row, so only the last row
                    // decides them, while isPreview stays true once any row set it.
                    bool isdocpdf = false;
                    bool isdocprint = false;
                    bool isPreview = false;
                    try
                    {
                        rPP = Print.GetSystemFileReportToPrint(FakType, Print_Detail.ReportType, Print_Detail.ReportGroup);
                        // One pass per report row, each passing its own Numcopies; two rows with 1
                        // and 2 copies give two separate PrintPurchOrderFlow calls.
                        for (int i = 0; i < rPP.Rows.Count; i++)
                        {
                            report_classes Reports = new report_classes(Print_Detail, false, false);

                            isdocpdf = false;
                            isdocprint = false;

                            // Outputs 0 and 1 go through PrintPurchOrderFlow, and every value of 2
                            // or more takes the PDF email branch.
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (!(FakYNrID > 0))
                                {
                                    // Screen output reuses the document's BilagsNr and draws no
                                    // number; output 1 takes the next number from the
                                    // "Følgeseddel"/"Køb" series.
                                    if(GlobalVar.PrintOutputTo == 0)
                                        FakYNrID = providessNr;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        FakYNrID=BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
                                }
                                if (Reports.PrintPurchOrderFlow(Print_Detail, CreditnoteNr, FakYNrID, (int)rPP.Rows[i]["Numcopies"], RepportName, "Følgeseddel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        isPreview = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        isdocprint = true;
                                        try
                                        {
                                            // After a successful PrintPurchOrderFlow, a
                                            // single-copy report is built again and stored through
                                            // ReportToDatabaseOrderDoc with false as its bool
                                            // flag; if this fails only a message appears, and
                                            // isdocprint stays true.
                                            FastReport.Report rapport = Reports.Build_KrePurchDoc(Print_Detail, CreditnoteNr, FakYNrID, 1, RepportName, "Følgeseddel", "PurchDeliverynote");
                                            if (rapport != null)
                                            {
                                                Reports.ReportToDatabaseOrderDoc(rapport, FakYNrID.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf"
                                                , tbPDFMail.Text, 0, "", 22, FakKundeNr, CreditnoteNr, false, DocHistoryDocTypes.Folgeseddel, providessNr.ToString());
                                                rapport.Dispose();
                                            }
                                        }
                                        catch (Exception exc)
                                        { 
                                            MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                        }    
                                    }
                                }
                            }
                            else //er 2
                            {
                                bool emailisok = false;
                                try
                                {
                                    // An exception from the validator counts as an invalid
                                    // address.
                                    if (GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text))
                                        emailisok = true;
                                    else
                                        emailisok = false;
                                }

                                catch
                                {
                                    emailisok = false;
                                }
                                if (emailisok)
                                {
                                    // The number is drawn only after the address passed
                                    // validation, so an invalid address consumes no number.
                                    if(!(FakYNrID>0))
                                        FakYNrID = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
                                    try
                                    {
                                        // Any exception here is swallowed without a message and
                                        // leaves isdocpdf false for this row.
                                        FastReport.Report rapport = Reports.Build_KrePurchDoc(Print_Detail, CreditnoteNr, FakYNrID, 1, RepportName, "Følgeseddel", "PurchDeliverynote");
                                        if (rapport != null)
                                        {
                                            Reports.ReportToDatabaseOrderDoc(rapport, FakYNrID.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf"
                                            , tbPDFMail.Text, 0, "", 22, FakKundeNr, CreditnoteNr, true, DocHistoryDocTypes.Folgeseddel, providessNr.ToString());
                                            rapport.Dispose();
                                            isdocpdf = true;
                                        }
                                    }
                                    catch
                                    { 
                                    }
                                }
                                else
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The outer catch shows the stack trace; flags set before the exception
                        // still decide the message below.
                        MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }

                    // The checks run in order PDF, then printer, then screen, and the message
                    // shows providessNr-FakYNrID; for screen output both parts are the same, for
                    // example 1042-1042, and the result is false because it is only a draft.
                    if (isdocpdf)
                    {
                        MessageBox.Show("Følgeseddel " + providessNr.ToString() + "-" + FakYNrID.ToString() + " er gemt som PDF følgeseddel!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        retafprint=true;
                    }
                    else if (isdocprint)
                    {
                        MessageBox.Show("Følgeseddel " + providessNr.ToString() + "-" + FakYNrID.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        retafprint=true;
                    }
                    else if (isPreview)
                    {
                        MessageBox.Show("Følgeseddel " + providessNr.ToString() + "-" + FakYNrID.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        retafprint=false;
                    }
                    else
                    {
                        MessageBox.Show("Følgeseddel " + providessNr.ToString() + "-" + FakYNrID.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        retafprint=false;
                    }
                }
            }

            return retafprint;
        }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        private Boolean change_orderstatus_FakUdlaes()
        {
            bool retaflaes = true;

            return retaflaes;
        }
        #endregion
    }
}
