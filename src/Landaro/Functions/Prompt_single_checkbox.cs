using System;
using System.Windows.Forms;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks one yes/no question: cb_checkbox holds the answer, Lbl_Note a note under it. OK closes
    /// with DialogResult.OK and Annuller with Cancel. The caller sets the texts and the start value.
    /// </summary>
    public class Prompt_single_checkbox : Form
    {
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_checkbox;
        public Infragistics.Win.Misc.UltraLabel Lbl_Note;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;

        public Prompt_single_checkbox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cb_checkbox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Lbl_Note = new Infragistics.Win.Misc.UltraLabel();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.bu_cancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // cb_checkbox
            // 
            this.cb_checkbox.Location = new System.Drawing.Point(12, 12);
            this.cb_checkbox.Name = "cb_checkbox";
            this.cb_checkbox.Size = new System.Drawing.Size(380, 21);
            // 
            // Lbl_Note
            // 
            this.Lbl_Note.Location = new System.Drawing.Point(12, 40);
            this.Lbl_Note.Name = "Lbl_Note";
            this.Lbl_Note.Size = new System.Drawing.Size(380, 34);
            // 
            // bu_ok
            // 
            this.bu_ok.Location = new System.Drawing.Point(236, 82);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // bu_cancel
            // 
            this.bu_cancel.Location = new System.Drawing.Point(317, 82);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // Prompt_single_checkbox
            // 
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(404, 119);
            this.Controls.Add(this.cb_checkbox);
            this.Controls.Add(this.Lbl_Note);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prompt_single_checkbox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
