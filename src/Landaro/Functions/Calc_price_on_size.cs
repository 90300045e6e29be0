/*
 * Shows a fixed-size modal dialog that collects a length, a width and a calculation choice. It
 * computes nothing itself: after OK, the caller reads the public editors and the option set.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks for the width and length of a line's item and how its price is worked out from them:
    /// 0 by the perimeter (2 x length + 2 x width), 1 by the area (length x width). The caller
    /// multiplies the item's unit prices by the result.
    /// </summary>
    public class Calc_price_on_size : Form
    {
        public UltraNumericEditor tbx_width;
        public UltraNumericEditor tbx_length;
        /// <summary>
        /// The caller reads data value 0 or 1 from this control. The second choice is checked at
        /// start, so an untouched dialog selects area.
        /// </summary>
        public UltraOptionSet rdo_calc_type;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;

        public Calc_price_on_size()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbx_width = new UltraNumericEditor();
            this.tbx_length = new UltraNumericEditor();
            this.rdo_calc_type = new UltraOptionSet();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(80, 21);
            this.label1.Text = "Længde";
            this.tbx_length.Location = new System.Drawing.Point(98, 12);
            this.tbx_length.Name = "tbx_length";
            this.tbx_length.Size = new System.Drawing.Size(120, 21);
            this.tbx_length.NumericType = NumericType.Decimal;
            this.tbx_length.TabIndex = 0;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(80, 21);
            this.label2.Text = "Bredde";
            this.tbx_width.Location = new System.Drawing.Point(98, 39);
            this.tbx_width.Name = "tbx_width";
            this.tbx_width.Size = new System.Drawing.Size(120, 21);
            this.tbx_width.NumericType = NumericType.Decimal;
            this.tbx_width.TabIndex = 1;
            this.rdo_calc_type.Location = new System.Drawing.Point(98, 66);
            this.rdo_calc_type.Name = "rdo_calc_type";
            this.rdo_calc_type.Size = new System.Drawing.Size(120, 50);
            this.rdo_calc_type.Items.Add(0, "Omkreds");
            this.rdo_calc_type.Items.Add(1, "Areal");
            this.rdo_calc_type.CheckedIndex = 1;
            this.rdo_calc_type.TabIndex = 2;
            this.bu_ok.Location = new System.Drawing.Point(62, 125);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(143, 125);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(230, 162);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx_length);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx_width);
            this.Controls.Add(this.rdo_calc_type);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calc_price_on_size";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pris efter mål";
            this.ResumeLayout(false);
        }
    }
}
