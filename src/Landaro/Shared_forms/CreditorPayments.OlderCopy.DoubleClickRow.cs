/*
 * Double-clicking a creditor row toggles its MakeThisDebitor flag, but only while POS is enabled;
 * otherwise a message box is shown and nothing changes. Setting the flag styles the cell and
 * enables gridPoster, while clearing it restores black-on-white and disables gridPoster. Both
 * branches then commit the edit through gridDebitor, the binding source and the dataset, in that
 * order. A separate enter handler selects all the text of a numeric editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Always returns true, and disables buDanKladde on every call, including when POS is
        /// disabled.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            if (buDanKladde.Enabled)
            {
                buDanKladde.Enabled = false;
            }

            bool result = true;

            if (POS.Enabled)
            {
                if (!(bool)_thisRow.Cells["MakeThisDebitor"].Value)
                {
                    gridPoster.Enabled = true;
                    _thisRow.Cells["MakeThisDebitor"].Value = true;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = "GridStatus 3";
                    _thisRow.Refresh();

                    // Clearing the selection and the active row first leaves exactly row 0
                    // selected; with no rows, gridPoster keeps no active row.
                    gridPoster.Selected.Rows.Clear();
                    gridPoster.ActiveRow = null;
                    if (gridPoster.Rows.Count > 0)
                    {
                        gridPoster.Rows[0].Activate();
                        gridPoster.Rows[0].Selected = true;
                    }
                }
                else
                {
                    gridPoster.Enabled = false;
                    _thisRow.Cells["MakeThisDebitor"].Value = false;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = System.Drawing.Color.Black;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = System.Drawing.Color.White;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = "";
                    _thisRow.Refresh();
                }

                // Leaving edit mode pushes the pending cell value to the binding source, EndEdit
                // commits it to the dataset, and AcceptChanges then marks the rows unchanged.
                gridDebitor.PerformAction(UltraGridAction.ExitEditMode);
                _bsCreditor.EndEdit();
                _dsCreditor.AcceptChanges();
            }
            else
            {
                LandaroMessageBox.Show("Nulstil betalinger hvis der skal til- fra- vælges kreditor!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return result;
        }

        private void tbx_enter(object sender, EventArgs e)
        {
            // Any sender that is not an UltraNumericEditor is ignored.
            var numericEditor = sender as UltraNumericEditor;
            if (numericEditor != null)
            {
                numericEditor.SelectionStart = 0;
                numericEditor.SelectionLength = numericEditor.Text.Length;
            }
        }

        private void calculate_total_to_pay()
        {
        }
    }
}
