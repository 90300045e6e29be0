/*
 * Routes a click on the production main menu to a window or a report, using the same
 * group-then-item switches as the other menu handlers, and unmatched pairs do nothing. Each item
 * first checks the Production license and shows the same license message when it is missing. The
 * two MPS table items also need ProductTools.is_static_product_loaeded() to return true. The MPS
 * overview report is the one modal path: a print prompt fills the shared GlobalVar print settings,
 * and these then decide whether print_mps_list runs.
 */
using Landaro.Utilities;
using MainMenuLib;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        /// <summary>
        /// The arguments mean the same as in PosMenuClicked. Only ItemKey and SubMenuGroup steer
        /// the result, and MainMenuGroupName goes only to the debug output.
        /// </summary>
        private void ProductionMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            var GuiDsKey = tools.UnikFormStamp();
            Debug.WriteLine($"Log: ProductionMenu_clicked: called({GuiDsKey}) <{ItemKey}><{MainMenuGroupName}><{SubMenuGroup}> ");

            switch (SubMenuGroup)
            {
                case 0: // Stamdata
                    switch (ItemKey)
                    {
                        case "Produktioner":
                            if (LicenseUtils.Production)
                            {
                                // When this check returns false, nothing opens and no message is
                                // shown.
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    // Produktioner opens this table form with false and
                                    // Produktions arkiv opens the same form with true; otherwise
                                    // both set it up in the same way.
                                    new Produktion.mps_table_form(false)
                                    {
                                        Text = ItemKey,
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }.Show();
                                }
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            break;
                    }
                    break;
                case 1: // Journals
                    switch (ItemKey)
                    {
                        case "Produktions arkiv":
                            if (LicenseUtils.Production)
                            {
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    new Produktion.mps_table_form(true)
                                    {
                                        Text = ItemKey,
                                        MdiParent = this,
                                        StartPosition = FormStartPosition.Manual,
                                        Top = 0,
                                        Left = 0
                                    }.Show();
                                }
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            break;
                    }
                    break;
                case 2: // Reports
                    switch (ItemKey)
                    {
                        case "MPS Oversigt":
                            if (LicenseUtils.Production)
                            {
                                string report_name = "";
                                report_name = "MpsListe";
                                // this.Tag is replaced with a new stamp string each time this
                                // report item runs.
                                this.Tag = tools.UnikFormStamp().ToString();
                                string language = "dk";
                                // The report detail is looked up by the name MpsListe and language
                                // dk, and its NumCopies fills the copies field of the print
                                // prompt.
                                ReportDetailData report_detail = Landaro.Reports.ReportDetail.GetReportDetail(null, report_name, null, null, 9, language);
                                Functions.PromptPrint prompt_print = new Functions.PromptPrint();
                                // Pdf, Email and Excel are taken out of the prompt's output
                                // choices before it is shown.
                                List<RepOutputType> remove_list = new List<RepOutputType>();
                                remove_list.Add(RepOutputType.Pdf);
                                remove_list.Add(RepOutputType.Email);
                                remove_list.Add(RepOutputType.Excel);
                                prompt_print.RemoveFromList = remove_list;
                                prompt_print.tbNumberOfCopies.Value = report_detail.NumCopies;
                                prompt_print.Text = "MPS Oversigt";
                                DialogResult print_result = prompt_print.ShowDialog();
                                // The prompt's result sets the shared print globals. OK takes the
                                // chosen output index and copy count, Cancel sets both to -1, and
                                // any other result falls back to output 0 with 1 copy. For
                                // example, Cancel gives PrintOutputTo -1, so the print step below
                                // is skipped.
                                if (print_result == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = prompt_print.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)prompt_print.tbNumberOfCopies.Value;
                                }
                                else if (print_result == DialogResult.Cancel)
                                {
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }
                                prompt_print.Dispose();
                                // files_to_mail is reset to a new empty list on every path, even
                                // when printing is skipped.
                                GlobalVar.files_to_mail = new List<string>();
                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    // The copy count from the prompt replaces the report detail's
                                    // own value before printing. The connection's da is handed to
                                    // print_mps_list, and the connection is disposed when the
                                    // using block ends, after the print returns.
                                    report_detail.NumCopies = GlobalVar.PrintCopies;
                                    using (DAL.db_conn conn = new DAL.db_conn(this.Name))
                                    {
                                        if (Landaro.Reports.ReportsProduction.print_mps_list(report_detail, 1, language, false, conn.da))
                                        {
                                        }
                                    }
                                }
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            break;
                    }
                    break;
                case 3: // Functions

                    // The Functions group has no items here, so any key does nothing.
                    break;
                case 4: // Settings
                    switch (ItemKey)
                    {
                        case "Varianter (MPS)":
                            if (LicenseUtils.Production)
                            {
                                // Both settings items use the description of
                                // variant_type.production in their titles. Varianter passes that
                                // enum to variant_categories_form, while Variant typer passes 1 to
                                // category_group_value_types.
                                new Functions.variant_categories_form(variant_type.production)
                                {
                                    Text = "(Varianter) " + SystemEnums.GetDescription(variant_type.production),
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Variant typer (MPS)":
                            if (LicenseUtils.Production)
                            {
                                new Functions.category_group_value_types(1)
                                {
                                    Text = "(Variant typer (MPS)) " + SystemEnums.GetDescription(variant_type.production),
                                    MdiParent = this,
                                    StartPosition = FormStartPosition.Manual,
                                    Top = 0,
                                    Left = 0
                                }.Show();
                            }
                            else
                                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
