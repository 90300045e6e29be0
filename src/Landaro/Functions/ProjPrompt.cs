/*
 * Dialog that exposes its editors as public fields and keeps them consistent with each other.
 * Choosing a payment row, or closing the voucher-date calendar, sends the selected row's Nr and
 * the parsed voucher date to GlobalFunctionsFunc.GetdueDate and writes the result into the
 * read-only due-date box. The zero-invoice box switches the date and payment editors on or off and
 * resets the transfer boxes. The description box in turn gates the project-number box.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data.Util;
using Infragistics.UltraChart.Data.SQLData;

using Infragistics.UltraChart.Core.Layers;

using Infragistics.UltraChart.Core.Primitives;

namespace Landaro.Functions
{
    public partial class ProjPrompt : System.Windows.Forms.Form
    {

        public ProjPrompt()
        {
            InitializeComponent();
        }

        #region Form load _ Faktura formload
        private void FakPrompt_Load(object sender, EventArgs e)
        {

        }
        
        #endregion

        #region cbBetaling
        
        /// <summary>
        /// Hides every column of band 0 and then shows just Nr and Tekst, so the bound data must
        /// contain columns with those names.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            UltraGridBand band = e.Layout.Bands[0];

            for (int ii = 0; ii <= band.Columns.Count - 1; ii++)
            {
                band.Columns[ii].Hidden = true;

                // This is reassigned on each pass, so after the loop it holds the last column of
                // band 0.
                GridFilter.FilterColumn = band.Columns[ii];
            }


            // The counter gives Nr visible position 1 and Tekst position 2.
            i++;
            band.Columns["Nr"].Header.Caption = "Nr";
            band.Columns["Nr"].Width = 70;
            band.Columns["Nr"].Header.VisiblePosition = i;
            band.Columns["Nr"].Hidden = false;
            band.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 270;
            band.Columns["Tekst"].Header.VisiblePosition = i;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;

            // Together with single-row selection, a click selects a whole row, which is what
            // SelectedRow returns in the close-up handlers.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbBetaling_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                // Unboxing to int requires the Nr cell to hold an int. With no selected row, or
                // voucher-date text that DateTime.Parse rejects under the current culture, an
                // exception is thrown and the due date keeps its old value.
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
            }
            catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons removed,
                // e.g. "28/09/2013 14:05:00" becomes "28_09_2013_140500".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjPrompt.cs cbBetaling_AfterCloseUp (#cbForfald)", ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Repeats the due-date calculation so the due date follows a change of voucher date as
        /// well as a change of payment term.
        /// </summary>
        private void cbBilagsDato_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjPrompt.cs cbBilagsDato_AfterCloseUp (#cbForfald)", ex, "");
            }
        }



        /// <summary>
        /// Unchecking the description box also clears the project-number box, so a project number
        /// is never transferred without a description.
        /// </summary>
        private void cbBeskrivelse_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbBeskrivelse.Checked)
            {
                cbProjNo.Enabled = true;
            }
            else if (!cbBeskrivelse.Checked)
            {
                cbProjNo.Enabled = false;
                cbProjNo.Checked = false;
            }
        }


        #region InvokeMethod

        private DataTable _dtMetode = new DataTable();
        private InvoiceMethod _InvoiceMethod = InvoiceMethod.Manual;

        #endregion

        /// <summary>
        /// Checking zero invoice enables description but keeps project number (which follows
        /// description) and files disabled;
        /// unchecking disables all three. Either way all three are cleared, so ticks from an
        /// earlier state never carry over.
        /// </summary>
        private void cbOverforNulFaktura_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbOverforNulFaktura.Checked)
            {
                cbProjNo.Enabled = false;
                cbBeskrivelse.Enabled = true;
                cbFiles.Enabled = false;

                cbProjNo.Checked = false;
                cbBeskrivelse.Checked = false;
                cbFiles.Checked = false;

                // The date and payment editors follow the zero-invoice box: they are enabled in
                // this branch and disabled in the other.
                cbBilagsDato.Enabled = true;
                cbBetaling.Enabled = true;
                cbForfald.Enabled = true;
            }
            else if (!cbOverforNulFaktura.Checked)
            {
                cbProjNo.Enabled = false;
                cbBeskrivelse.Enabled = false;
                cbFiles.Enabled = false;

                cbProjNo.Checked = false;
                cbBeskrivelse.Checked = false;
                cbFiles.Checked = false;

                cbBilagsDato.Enabled = false;
                cbBetaling.Enabled = false;
                cbForfald.Enabled = false;
            }
        }
    }
}
