/*
 * Prints item labels for the active line, keeps the lines grid's active row in step with
 * right-clicks, normalises the FIK payment ID and disposes the form. Label printing reads the
 * active line's quantity and lets the user pick one of three label reports. It then asks for an
 * output target and a copy count, stores the answer in GlobalVar and has the report class print
 * the line's VareNr. The three FIK handlers all call set_FIKLeadingZero. That method trims or
 * zero-pads the text to a length set by the payment type combo and saves any change for the active
 * gridBilag row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities;
using System.Linq.Expressions;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Runs only when both grids have an active row and the line edit template is closed,
        /// because the label data comes from the active line.
        /// </summary>
        private void Print_item_label_Click(object sender, EventArgs e)
        {
            if (gridBilag.ActiveRow != null && gridLines.ActiveRow != null &&
                !rowEditTemplateLine.IsShown)
            {

                // The Antal cell seeds the default copy count. If it is null or not a number,
                // TryParse leaves 0, so the prompt then starts at 0 copies.
                object obj = gridLines.ActiveRow.Cells["Antal"].Value;
                decimal numberOfCopiesValue;
                decimal.TryParse(System.Convert.ToString(obj), out numberOfCopiesValue);

                // The ID column holds the values the switch below matches on, so a new label type
                // needs both a row here and a case with the same ID.
                DataTable report_list = new DataTable();

                report_list.Columns.Add("Description", typeof(string));
                report_list.Columns.Add("ID", typeof(string));

                report_list.Rows.Add(new object[] { "Label uden pris", "Label_without_price" });
                report_list.Rows.Add(new object[] { "Label med pris ex. moms", "Label_with_price_ex_VAT" });
                report_list.Rows.Add(new object[] { "Label med pris", "Label_with_price_with_VAT" });

                Landaro.Functions.Prompt_select_report form = new Functions.Prompt_select_report(report_list);
                DialogResult result = form.ShowDialog();

                // Any result other than OK prints nothing, and the selector form is disposed
                // either way.
                if (result == System.Windows.Forms.DialogResult.OK)
                {

                    // A value that matches none of the three IDs falls through the switch without
                    // printing.
                    switch (form.cb_report_list.Value.ToString())
                    {
                        #region case Label_without_price
                        case "Label_without_price":


                            // The language code is fixed to "dk" and is passed both to the report
                            // detail and to the print call.
                            string VareLabelLanguid = "dk";

                            // This case uses the report named "VareLabel", while the two price
                            // cases share "VareLabelMedPris".
                            Landaro.Reports.EditReport.ReportDetail VareLabelDetail = new Reports.EditReport.ReportDetail(null, "VareLabel", null, null, null, VareLabelLanguid);

                            Landaro.Functions.PromptPrint prompt1 = new Functions.PromptPrint(false);
                            // Pre-fills the prompt with the line quantity, so a line with Antal 12
                            // offers 12 copies.
                            prompt1.tbNumberOfCopies.Value = numberOfCopiesValue;

                            DialogResult result1 = prompt1.ShowDialog();

                            // OK copies the chosen output index and copy count into GlobalVar.
                            // Cancel stores -1 in both, so the guard below skips printing. Any
                            // other result falls back to output 0 with one copy.
                            if (result1 == System.Windows.Forms.DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = prompt1.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)prompt1.tbNumberOfCopies.Value;
                            }
                            else if (result1 == System.Windows.Forms.DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            prompt1.Dispose();

                            // Only a non-negative output index leads to printing, and of the three
                            // outcomes above only Cancel sets it below zero.
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                Landaro.Reports.report_classes report1 = new Landaro.Reports.report_classes(VareLabelDetail, false, false);
                                // The copy count passed here is read from the prompt's box rather
                                // than from GlobalVar.PrintCopies, and the label is keyed by the
                                // line's VareNr cell. The boolean result is not acted on.
                                if (report1.PrintVareLabel(VareLabelDetail, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)prompt1.tbNumberOfCopies.Value, VareLabelLanguid, false))
                                {
                                }
                            }
                            break;
                        #endregion

                        #region case Label_with_price_ex_VAT

                        case "Label_with_price_ex_VAT":

                            string VareLabelLanguid2 = "dk";

                            Landaro.Reports.EditReport.ReportDetail VareLabelDetail2 = new Reports.EditReport.ReportDetail(null, "VareLabelMedPris", null, null, null, VareLabelLanguid2);

                            Landaro.Functions.PromptPrint prompt2 = new Functions.PromptPrint(false);
                            prompt2.tbNumberOfCopies.Value = numberOfCopiesValue;

                            DialogResult result2 = prompt2.ShowDialog();

                            if (result2 == System.Windows.Forms.DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = prompt2.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)prompt2.tbNumberOfCopies.Value;
                            }
                            else if (result2 == System.Windows.Forms.DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            prompt2.Dispose();

                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                Landaro.Reports.report_classes report2 = new Landaro.Reports.report_classes(VareLabelDetail2, false, false);
                                // Follows the same flow as the VareLabel case but calls
                                // PrintVareLabelMedPris. It differs from the with-VAT case only in
                                // passing false as the last argument.
                                if (report2.PrintVareLabelMedPris(VareLabelDetail2, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)prompt2.tbNumberOfCopies.Value, VareLabelLanguid2, false, false))
                                {
                                }
                            }
                            break;

                        #endregion

                        #region case Label_with_price_with_VAT

                        case "Label_with_price_with_VAT":
                            string VareLabelLanguid3 = "dk";

                            Landaro.Reports.EditReport.ReportDetail VareLabelDetail3 = new Reports.EditReport.ReportDetail(null, "VareLabelMedPris", null, null, null, VareLabelLanguid3);

                            Landaro.Functions.PromptPrint prompt3 = new Functions.PromptPrint(false);
                            prompt3.tbNumberOfCopies.Value = numberOfCopiesValue;

                            DialogResult result3 = prompt3.ShowDialog();

                            if (result3 == System.Windows.Forms.DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = prompt3.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)prompt3.tbNumberOfCopies.Value;
                            }
                            else if (result3 == System.Windows.Forms.DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }

                            prompt3.Dispose();

                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                Landaro.Reports.report_classes report3 = new Landaro.Reports.report_classes(VareLabelDetail3, false, false);
                                // Prints the count chosen in the prompt, like the other two label
                                // types, and passes true for the last argument.
                                if (report3.PrintVareLabelMedPris(VareLabelDetail3, gridLines.ActiveRow.Cells["VareNr"].Value.ToString(), (int)prompt3.tbNumberOfCopies.Value, VareLabelLanguid3, false, true))
                                {
                                }
                            }
                            break;
                        #endregion
                    }

                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                }

                form.Dispose();
            }
        }


        private void gridLines_MouseDown(object sender, MouseEventArgs e)
        {

            // Hit-tests the pointer position and takes the enclosing column and row from it.
            // Either can be null when the click lands outside a cell or row.
            UIElement element = gridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn column1 = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            UltraGridRow row1 = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Right)
            {
                #region Linje oversigts grid

                // Rows that are not data rows are ignored. A right-click selects the row and,
                // unless it is locked with NoEdit, also activates it, so ActiveRow-based actions
                // such as the label print then use the clicked row.
                if (row1 != null && row1.IsDataRow)
                {
                    row1.Selected = true;
                    if (row1.Activation != Activation.NoEdit)
                        row1.Activated = true;
                }

                #endregion
            }
        }


        private void tbFIK_ID_Leave(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        private void tbFIK_ID_EnabledChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        /// <summary>
        /// Normalises the ID only while the box is enabled and not empty. Payment type 1 gives a
        /// length of 15 and type 3 gives 16. Any other type, or an unparseable value that TryParse
        /// turns into 0, leaves the length at 0 and the text unchanged.
        /// </summary>
        private void set_FIKLeadingZero()
        {
            if (tbFIK_ID.Enabled)
            {
                string FikId = tbFIK_ID.Text;
                if (!String.IsNullOrEmpty(FikId))
                {
                    int Indbetal;
                    int.TryParse(System.Convert.ToString(cbIndbetalArt.Value), out Indbetal);

                    string FIKId = FikId;

                    int stringlength = 0;
                    if (Indbetal == 1) stringlength = 15;
                    else if (Indbetal == 3) stringlength = 16;

                    if (stringlength != 0)
                    {
                        // Input that is too long keeps only its rightmost characters, so a
                        // 20-character ID under type 3 keeps its last 16.
                        if (FikId.Length > stringlength)
                            FIKId = FikId.Substring(FikId.Length - stringlength, stringlength);

                        // Trims and then pads with leading zeros, so "12345" under type 1 becomes
                        // "000000000012345". If trimming after the cut shortens the text, the
                        // padding fills it back to full length.
                        FIKId = FIKId.Trim().PadLeft(stringlength, '0');

                    }

                    // Writing only on change keeps the Leave, EnabledChanged and ValueChanged
                    // handlers from saving an ID that is already normalised.
                    if (FIKId != FikId)
                    {
                        using (db_conn cn = new db_conn(this.Name))
                        {
                            tbFIK_ID.Text = FIKId;

                            // The voucher id comes from the active gridBilag row, and TryParse
                            // yields 0 when the cell is empty or not numeric.
                            object bil_id_object = gridBilag.ActiveRow.Cells["id"].Value;
                            int bil_id;
                            int.TryParse(System.Convert.ToString(bil_id_object), out bil_id);

                            // Saves the new ID for that voucher through the connection opened
                            // above, which is disposed when the using block ends.
                            Landaro.DAL.db_purchase_func.upd_FikId(bil_id, FIKId, cn.da, cn.cn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changing the payment type can change the target length, so the current ID is normalised
        /// again.
        /// </summary>
        private void cbIndbetalArt_ValueChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        #region dispose

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base form then
        /// does its own cleanup in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
