using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks for one text: TbxData holds it, LblTextBox names it; OK closes with DialogResult.OK and
    /// Annuller with Cancel. The caller sets the label and the title.
    /// </summary>
    public class Prompt_single_tbx : Form
    {
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxData;
        public System.Windows.Forms.Label LblTextBox;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;

        public Prompt_single_tbx()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TbxData = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblTextBox = new System.Windows.Forms.Label();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.bu_cancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // LblTextBox
            // 
            this.LblTextBox.Location = new System.Drawing.Point(12, 15);
            this.LblTextBox.Name = "LblTextBox";
            this.LblTextBox.Size = new System.Drawing.Size(90, 21);
            // 
            // TbxData
            // 
            this.TbxData.Location = new System.Drawing.Point(108, 12);
            this.TbxData.Name = "TbxData";
            this.TbxData.Size = new System.Drawing.Size(200, 21);
            // 
            // bu_ok
            // 
            this.bu_ok.Location = new System.Drawing.Point(152, 48);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // bu_cancel
            // 
            this.bu_cancel.Location = new System.Drawing.Point(233, 48);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // Prompt_single_tbx
            // 
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(324, 85);
            this.Controls.Add(this.LblTextBox);
            this.Controls.Add(this.TbxData);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prompt_single_tbx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
