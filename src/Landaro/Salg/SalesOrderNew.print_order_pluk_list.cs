/*
 * Prints the pick list for the sales order in the active row of gridBilag. A picklist prompt
 * dialog collects the output target, the copy count and three level flags. The target and copy
 * count are stored in GlobalVar and read back before printing, while the flags go straight to
 * print_sales_order_pick_list. The method returns true when printing succeeds or the user cancels.
 * It returns false when no row is active, the output index is 2 or higher, the print call reports
 * failure, or an exception is thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;



using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;


using Landaro.Salg;
using static Landaro.Reports.EditReport;
using Landaro.Reports;
using Landaro.BusinessLogic;
using FastReport;

using Landaro.Produktion;

namespace Landaro.Salg
{
        public partial class SalesOrderNew : Form
        {
                private bool print_order_pluk_list()
                {
                    // Because status starts as false, the method returns false when no row is
                    // active.
                    bool status = false;


                    if (gridBilag.ActiveRow != null)
                    {   
                        /************ UDSKRIV SALGSORDRE PLUKLISTE ****************/
                        string dk_or_uk = "dk";
                        

                        //numCopies, report name, type (salgsorder) , undertype "dk or uk" 
                        ReportDetail SalgsOrdreReport = new ReportDetail(null, "OrdrePlukliste", 0, null, 0, dk_or_uk); 

                        bool slice_1, slice_2, slice_3;
                        // Every branch of the dialog result below reassigns all three flags, so
                        // these initial values never reach the print call.
                        slice_1 = slice_2 = slice_3 = true;

                            
                        //Show print dialog box
                        Landaro.Functions.PromptPrint_picklist PromtPrintedition = new Landaro.Functions.PromptPrint_picklist(false);
                        // The dialog's copy count starts from the report detail's NumCopies.
                        PromtPrintedition.tbNumberOfCopies.Value = SalgsOrdreReport.NumCopies;


                        // Without the ModStykSamleListe license flag, the three level boxes are
                        // cleared and disabled, so an OK result reads all three flags as false.
                        if (!LicenseUtils.ModStykSamleListe)
                        {
                            PromtPrintedition.cb_print_level_1.CheckState = CheckState.Unchecked;
                            PromtPrintedition.cb_print_level_2.CheckState = CheckState.Unchecked;
                            PromtPrintedition.cb_print_level_total.CheckState = CheckState.Unchecked;
                            PromtPrintedition.cb_print_level_1.Enabled = false;
                            PromtPrintedition.cb_print_level_2.Enabled = false;
                            PromtPrintedition.cb_print_level_total.Enabled = false;
                        }

                            
                        DialogResult rs = PromtPrintedition.ShowDialog();
                        if (rs == DialogResult.OK)
                        {
                            // A SelectedIndex of -1, meaning no output is chosen, also lands here
                            // as -1 and later skips printing just as a cancel does.
                            GlobalVar.PrintOutputTo = PromtPrintedition.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)PromtPrintedition.tbNumberOfCopies.Value;

                            slice_1 = (PromtPrintedition.cb_print_level_1.Checked ? true : false);
                            slice_2 = (PromtPrintedition.cb_print_level_2.Checked ? true : false);
                            slice_3 = (PromtPrintedition.cb_print_level_total.Checked ? true : false);

                        }
                        else if (rs == DialogResult.Cancel)
                        {
                            // The -1 sentinel is tested below and makes the method return true
                            // without printing anything.
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;

                            slice_1 = false;
                            slice_2 = false;
                            slice_3 = false;

                        }
                        else
                        {
                            // Fallback if global does not have access to this piece of code.
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;

                            // Any other dialog result prints to output 0 with one copy and all
                            // three levels.
                            slice_1 = true;
                            slice_2 = true;
                            slice_3 = true;
                        }
                        // The dialog is disposed only after every value has been read from its
                        // controls.
                        PromtPrintedition.Dispose();


                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            // When the cell text isn't an integer, TryParse leaves 0, so 0 is then
                            // passed to the print call as the booking id.
                            int selected_bookingid = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out selected_bookingid);
                            int booking_number = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out booking_number);
                            string salesman_number  = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                            DBReports framework = new DBReports();
                            DataTable dt = new DataTable();


                            try
                            {
                                //Generate Report with print options
                                Landaro.Reports.report_classes landaro_print_sales_order_picklist_report = new Landaro.Reports.report_classes(SalgsOrdreReport,false,false);
                                // Only output indexes 0 and 1 reach printing. For example, index 2
                                // sends nothing and leaves status false.
                                if (GlobalVar.PrintOutputTo < 2)
                                {
                                    // Status becomes true only when this call returns true. The
                                    // language code "dk" is passed both here and in the report
                                    // detail.
                                    if (landaro_print_sales_order_picklist_report.print_sales_order_pick_list(SalgsOrdreReport,
                                        selected_bookingid,
                                         GlobalVar.PrintCopies,
                                         dk_or_uk,
                                         "Plukliste",
                                         true,
                                         slice_1, slice_2, slice_3
                                        ))
                                    {
                                        status = true;
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                status = false;
                                // Any exception from building or printing the report ends here,
                                // and the message shows the stack trace rather than the exception
                                // text.
                                MessageBox.Show("Fejl i salgsordre plukliste udskrivning [ Fejl: " + ex.StackTrace + " ]");
                            }


                        }
                        else { status = true; }

                        
                    }

                    // The value is true for a cancel or no output chosen, or for a successful
                    // print. In every other case it is false.
                    return status;
                }


         }
}
