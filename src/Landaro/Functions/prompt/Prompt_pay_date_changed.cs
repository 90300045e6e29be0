/*
 * A modal dialog whose OK and Cancel buttons close it through their DialogResult values, which
 * Enter and Escape also trigger. The current-date editor is disabled and only the new date and
 * note are edited.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// Asks for the new due (payment) date of a debtor or creditor entry and a note on the
    /// change. The caller sets both dates to the current due date and reads the new date and
    /// the note back on OK.
    /// </summary>
    public class Prompt_pay_date_changed : Form
    {
        public UltraDateTimeEditor cb_pay_date_now;
        public UltraDateTimeEditor cb_pay_date_to;
        public UltraTextEditor tb_pay_change_note;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private readonly book_exchange_diff_type _type;

        public Prompt_pay_date_changed(book_exchange_diff_type type)
        {
            _type = type;
            InitializeComponent();
            // InitializeComponent must run first because it sets the default title, which these
            // checks overwrite for debtor or creditor; any other type keeps the default.
            if (_type == book_exchange_diff_type.debtor) this.Text = "Ændre forfaldsdato - Debitor";
            else if (_type == book_exchange_diff_type.creditor) this.Text = "Ændre betalingsdato - Kreditor";
        }

        private void InitializeComponent()
        {
            this.cb_pay_date_now = new UltraDateTimeEditor();
            this.cb_pay_date_to = new UltraDateTimeEditor();
            this.tb_pay_change_note = new UltraTextEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Nuværende dato";
            this.cb_pay_date_now.Location = new System.Drawing.Point(118, 12);
            this.cb_pay_date_now.Name = "cb_pay_date_now";
            this.cb_pay_date_now.Size = new System.Drawing.Size(140, 21);
            this.cb_pay_date_now.Enabled = false;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(100, 21);
            this.label2.Text = "Ny dato";
            this.cb_pay_date_to.Location = new System.Drawing.Point(118, 39);
            this.cb_pay_date_to.Name = "cb_pay_date_to";
            this.cb_pay_date_to.Size = new System.Drawing.Size(140, 21);
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Size = new System.Drawing.Size(100, 21);
            this.label3.Text = "Note";
            this.tb_pay_change_note.Location = new System.Drawing.Point(118, 66);
            this.tb_pay_change_note.Name = "tb_pay_change_note";
            this.tb_pay_change_note.Size = new System.Drawing.Size(240, 21);
            this.tb_pay_change_note.Value = "";
            this.bu_ok.Location = new System.Drawing.Point(202, 100);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(283, 100);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(370, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_pay_date_now);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_pay_date_to);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_pay_change_note);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prompt_pay_date_changed";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ændre betalingsdato";
            this.ResumeLayout(false);
        }
    }
}
