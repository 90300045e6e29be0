using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks for one date: cb_date holds it, OK closes with DialogResult.OK and Annuller with Cancel.
    /// The caller sets the start value and the title.
    /// </summary>
    public class Prompt_single_date : Form
    {
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_date;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;
        private System.Windows.Forms.Label label1;

        public Prompt_single_date()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cb_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.bu_cancel = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(60, 21);
            this.label1.Text = "Dato";
            // 
            // cb_date
            // 
            this.cb_date.Location = new System.Drawing.Point(78, 12);
            this.cb_date.Name = "cb_date";
            this.cb_date.Size = new System.Drawing.Size(140, 21);
            // 
            // bu_ok
            // 
            this.bu_ok.Location = new System.Drawing.Point(62, 48);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // bu_cancel
            // 
            this.bu_cancel.Location = new System.Drawing.Point(143, 48);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // Prompt_single_date
            // 
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(234, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_date);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prompt_single_date";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dato";
            this.ResumeLayout(false);
        }
    }
}
