/*
 * Builds a fixed-size dialog centred on its parent with one text field, where Enter presses OK and
 * Escape presses Annuller because they are the form's accept and cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks for the description of an uploaded document: tb_description holds it; OK closes with
    /// DialogResult.OK and Annuller with Cancel. The caller sets the title.
    /// </summary>
    public class DocPrompt : Form
    {
        /// <summary>
        /// Public so the caller can read the entered text after the dialog closes.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_description;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;

        public DocPrompt()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tb_description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.bu_cancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(80, 21);
            this.label1.Text = "Beskrivelse";
            // 
            // tb_description
            // 
            this.tb_description.Location = new System.Drawing.Point(98, 12);
            this.tb_description.Name = "tb_description";
            this.tb_description.Size = new System.Drawing.Size(260, 21);
            // 
            // bu_ok
            // 
            this.bu_ok.Location = new System.Drawing.Point(202, 48);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // bu_cancel
            // 
            this.bu_cancel.Location = new System.Drawing.Point(283, 48);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // DocPrompt
            // 
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(374, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_description);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokument informationer";
            this.ResumeLayout(false);
        }
    }
}
