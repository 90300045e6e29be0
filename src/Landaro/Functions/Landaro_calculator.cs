/*
 * Builds the dialog in code: the calculator fills the form, and a panel along the bottom holds OK
 * and Cancel buttons whose DialogResult values close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// A calculator dialog for an amount field. The caller may put a start value in with
    /// ultraCalculator1.ParseString; after OK it reads the result from ultraCalculator1.DisplayValue.
    /// </summary>
    public class Landaro_calculator : Form
    {
        /// <summary>
        /// The controls are public so the caller can set and read the calculator value directly.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        public Button btnOK;
        public Button btnCancel;

        public Landaro_calculator()
        {
            ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            btnOK = new Button();
            btnCancel = new Button();
            Panel pnlButtons = new Panel();
            SuspendLayout();

            // The calculator is added to Controls before the panel, so the bottom-docked panel is
            // laid out first and Fill takes the space left above it.
            ultraCalculator1.Dock = DockStyle.Fill;
            ultraCalculator1.Name = "ultraCalculator1";

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 38;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Size = new Size(75, 25);
            // OK runs from 62 to 137, and Cancel starts 6 px later at 143 and ends at 218 in the
            // 230-wide client area; a top of 7 plus a height of 25 leaves 6 px below the buttons
            // in the 38-high panel.
            btnOK.Location = new Point(62, 7);
            btnCancel.Text = "Annuller";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Size = new Size(75, 25);
            btnCancel.Location = new Point(143, 7);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);

            Controls.Add(ultraCalculator1);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(230, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Lommeregner";
            ResumeLayout(false);
        }
    }
}
