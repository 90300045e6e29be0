/*
 * Handles label printing and FIK payment-ID upkeep for a purchase order form, plus right-click row
 * selection in the lines grid and disposal of the form. The label handler fills a three-row table
 * of label choices and shows it in a selection dialog. It then shows a print dialog preset to the
 * active line's quantity, writes the outcome to GlobalVar.PrintOutputTo and GlobalVar.PrintCopies,
 * and prints the label only when PrintOutputTo is above -1. The FIK routine runs when the field is
 * left, when its enabled state changes and when the payment type changes. It cuts or pads the text
 * to a length set by the payment type and saves a changed value for the active purchase row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {

        private void Print_item_label_Click(object sender, EventArgs e) // Print "LABELS"
        {
            
            // Printing needs an active header row and an active line, and the template line editor
            // must be hidden; if any of these fails, the click does nothing.
            if (gridBilag.ActiveRow != null && gridLines.ActiveRow != null && !rowEditTemplateLine.IsShown)
            {
                object obj = gridLines.ActiveRow.Cells["Antal"].Value;
                decimal decAntal;
                // The parse result is ignored, so an empty or non-numeric Antal leaves decAntal at
                // 0, and that becomes the preset copy count.
                decimal.TryParse(Convert.ToString(obj), out decAntal);

                // The switch below matches the strings in the ID column, while Description holds
                // the Danish text of each choice.
                var dS = new DataTable();

                dS.Columns.Add("Description", typeof(string));
                dS.Columns.Add("ID", typeof(string));
                dS.Rows.Add(new object[] { "Label uden pris", "Label_without_price" });
                dS.Rows.Add(new object[] { "Label med pris ex. moms", "Label_with_price_ex_VAT" });
                dS.Rows.Add(new object[] { "Label med pris", "Label_with_price_with_VAT" });

                using (Prompt_select_report frmPrintMsg = new Prompt_select_report(dS))
                {
                    DialogResult pResult = frmPrintMsg.ShowDialog();
                    switch (pResult)
                    {
                        case DialogResult.OK:
                            {
                                // Each case matches one ID from the table above; any other value
                                // prints nothing.
                                switch (frmPrintMsg.cb_report_list.Value.ToString())
                                {
                                    case "Label_without_price":
                                        {
                                            string lang = "dk";
                                            // The label without price uses the report named
                                            // VareLabel with language dk; the other constructor
                                            // arguments are null.
                                            ReportDetail rDetail = new ReportDetail(null, "VareLabel", null, null, null, lang);
                                            using (PromptPrint frmPrint = new PromptPrint(false))
                                            {
                                                // Presets the copies to the line quantity, so an
                                                // Antal of 12 offers 12 labels.
                                                frmPrint.tbNumberOfCopies.Value = decAntal;
                                                // There are three outcomes: OK takes the chosen
                                                // output and copies, Cancel stores -1 in both as a
                                                // no-print flag, and any other result falls back to
                                                // direct print with one copy.
                                                DialogResult tmp_pResult = frmPrint.ShowDialog();
                                                if (tmp_pResult == DialogResult.OK)
                                                {
                                                    GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                                                    GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                                                }

                                                else if (tmp_pResult == DialogResult.Cancel)
                                                {
                                                    GlobalVar.PrintOutputTo = -1;
                                                    GlobalVar.PrintCopies = -1;
                                                }
                                                else
                                                {
                                                    GlobalVar.PrintOutputTo = 0; // Direct print
                                                    GlobalVar.PrintCopies = 1;   // 1 copies
                                                }
                                                // Skips printing after Cancel, and also after OK
                                                // when no output type is selected, since
                                                // SelectedIndex is then -1.
                                                if (GlobalVar.PrintOutputTo > -1)
                                                {
                                                    var rpt = new report_classes(rDetail, false, false);
                                                    // The item number comes from VareNr on the active
                                                    // line, and the copy count is read from the dialog
                                                    // field, not from GlobalVar.PrintCopies.
                                                    if (rpt.PrintVareLabel(rDetail, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)frmPrint.tbNumberOfCopies.Value, "dk", false))
                                                    {

                                                    }
                                                }
                                            }
                                            break;

                                        }
                                    case "Label_with_price_ex_VAT":
                                        {
                                            string lang = "dk";
                                            // Uses the same priced label report as the
                                            // VAT-inclusive case; only the last argument of the
                                            // print call differs.
                                            ReportDetail rDetailKOB = new ReportDetail(null, "VareLabelMedPris", null, null, null, lang);
                                            {
                                                using (PromptPrint frmPrint = new PromptPrint(false))
                                                {
                                                    frmPrint.tbNumberOfCopies.Value = decAntal;
                                                    DialogResult tmp_pResult = frmPrint.ShowDialog();
                                                    if (tmp_pResult == DialogResult.OK)
                                                    {
                                                        GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                                                        GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                                                    }
                                                    else if (tmp_pResult == DialogResult.Cancel)
                                                    {
                                                        GlobalVar.PrintOutputTo = -1;
                                                        GlobalVar.PrintCopies = -1;
                                                    }
                                                    else
                                                    {
                                                        GlobalVar.PrintOutputTo = 0; // Direct print
                                                        GlobalVar.PrintCopies = 1;   // 1 copies
                                                    }
                                                    if (GlobalVar.PrintOutputTo > -1)
                                                    {
                                                        var rpt = new report_classes(rDetailKOB, false, false);
                                                        // The last argument false marks the price without
                                                        // VAT; the other arguments match the VAT-inclusive
                                                        // call.
                                                        if (rpt.PrintVareLabelMedPris(rDetailKOB, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)frmPrint.tbNumberOfCopies.Value, "dk", false, false))
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    case "Label_with_price_with_VAT":
                                        {
                                            string lang = "dk";
                                            // The dialog and output handling repeat the two cases
                                            // above step by step.
                                            ReportDetail rDetailENG = new ReportDetail(null, "VareLabelMedPris", null, null, null, lang);
                                            using (PromptPrint frmPrint = new PromptPrint(false))
                                            {
                                                frmPrint.tbNumberOfCopies.Value = decAntal;
                                                DialogResult tmp_pResult = frmPrint.ShowDialog();
                                                if (tmp_pResult == DialogResult.OK)
                                                {
                                                    GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                                                    GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                                                }
                                                else if (tmp_pResult == DialogResult.Cancel)
                                                {
                                                    GlobalVar.PrintOutputTo = -1;
                                                    GlobalVar.PrintCopies = -1;
                                                }
                                                else
                                                {
                                                    GlobalVar.PrintOutputTo = 0; // Direct print
                                                    GlobalVar.PrintCopies = 1;   // 1 copies
                                                }
                                                if (GlobalVar.PrintOutputTo > -1)
                                                {
                                                    var rpt = new report_classes(rDetailENG, false, false);
                                                    // Uses the copy count entered in the dialog; the
                                                    // last argument true selects the price including VAT.
                                                    if (rpt.PrintVareLabelMedPris(rDetailENG, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)frmPrint.tbNumberOfCopies.Value, "dk", false, true))
                                                    {
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                }

                                break;
                            }
                        // Cancelling the choice of label leaves GlobalVar untouched and prints
                        // nothing.
                        case DialogResult.Cancel:
                            break;
                    }
                }
            }
        }

        private void gridLines_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the grid at the mouse position; GetContext returns the column or row under
            // the pointer, or null when there is none.
            UIElement element = gridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            var column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            var r = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (e.Button == MouseButtons.Right)
            {
                if (r != null && r.IsDataRow)
                {
                    // A right-click on a data row selects it and, unless the row is NoEdit,
                    // activates it, so ActiveRow, which Print_item_label_Click reads, follows the
                    // click.
                    r.Selected = true;
                    if (r.Activation != Activation.NoEdit) r.Activated = true;
                }
            }
        }

        /// <summary>
        /// Leaving the field, a change to its enabled state and a change of payment type all run
        /// the same normalising routine.
        /// </summary>
        private void tbFIK_ID_Leave(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        private void tbFIK_ID_EnabledChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        /// <summary>
        /// Brings the FIK text to the fixed length for the current payment type and saves it when
        /// it differs from what is shown.
        /// </summary>
        private void set_FIKLeadingZero()
        {
            // A disabled or empty field is left as it is.
            if (tbFIK_ID.Enabled)
            {
                string cleanFIK = tbFIK_ID.Text;
                if (!String.IsNullOrEmpty(cleanFIK))
                {
                    int indbetalArt;
                    // A payment type that can't be parsed gives 0, which sets no length, so newFIK
                    // equals the text and nothing is saved.
                    int.TryParse(Convert.ToString(cbIndbetalArt.Value), out indbetalArt);
                    string newFIK = cleanFIK;
                    int FIKLength = 0;
                    // Payment type 1 needs 15 characters and type 3 needs 16; any other type keeps
                    // the text as entered.
                    if (indbetalArt == 1) FIKLength = 15;
                    else if (indbetalArt == 3) FIKLength = 16;
                    if (FIKLength != 0)
                    {
                        // Too long a text keeps its rightmost characters: for type 1, a
                        // 17-character text keeps its last 15. Padding then fills from the left,
                        // so "12345" becomes ten zeros followed by 12345.
                        if (cleanFIK.Length > FIKLength) cleanFIK = cleanFIK.Substring(cleanFIK.Length - FIKLength, FIKLength);
                        newFIK = cleanFIK.Trim().PadLeft(FIKLength, '0');
                    }
                    // Compares with the text in the field, so a value that was cut down or
                    // padded is written back and saved.
                    if (newFIK != tbFIK_ID.Text)
                    {
                        // Update line
                        using (var dbc = new db_conn(this.Name))
                        {
                            // The field is updated before the save, so on a later call the text
                            // already matches newFIK and the routine finds nothing to change.
                            tbFIK_ID.Text = newFIK;

                            // The purchase id comes from the id cell of the active header row; a
                            // value that can't be parsed gives 0.
                            object tmp_purchase_id = gridBilag.ActiveRow.Cells["id"].Value;
                            int purchase_id = 0;
                            int.TryParse(Convert.ToString(tmp_purchase_id), out purchase_id);
                            // Passes the connection's data adapter and connection; the using block
                            // disposes db_conn once the update returns.
                            db_purchase_func.upd_FikId(purchase_id, newFIK, dbc.da, dbc.cn);
                        }
                    }
                }
            }
        }

        private void cbIndbetalArt_ValueChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose, then lets the base
            // Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
