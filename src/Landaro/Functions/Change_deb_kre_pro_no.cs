/*
 * The type word is put into both labels. OK stays disabled until the trimmed new number is
 * non-empty and differs from the present one. Clicking OK stores the trimmed text, and the
 * button's own DialogResult then closes the dialog.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks for the new number of a debtor, creditor or project (type names which). Shows the
    /// present number and name; on OK the new number is in new_item_no. The caller renames.
    /// </summary>
    public class Change_deb_kre_pro_no : Form
    {
        public string new_item_no = "";
        private readonly string _item_no;
        private UltraTextEditor tb_old_no;
        private UltraTextEditor tb_new_no;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;
        private Label lb_name;

        public Change_deb_kre_pro_no(string item_no, string name, string type)
        {
            _item_no = item_no;
            InitializeComponent();
            label1.Text = "Nuværende " + type + " nr.";
            label2.Text = "Nyt " + type + " nr.";
            tb_old_no.Value = item_no;
            lb_name.Text = name;
            // Disabled at start because the new-number box starts empty.
            bu_ok.Enabled = false;
            tb_new_no.TextChanged += tb_new_no_TextChanged;
            bu_ok.Click += bu_ok_Click;
        }

        private void tb_new_no_TextChanged(object sender, EventArgs e)
        {
            // A new number must be given and differ from the present one.
            string _no = tb_new_no.Text.Trim();
            // This is an exact, case-sensitive comparison after trimming. For example, " 100 "
            // against a present "100" keeps OK disabled, while "A1" against "a1" enables it.
            bu_ok.Enabled = _no != "" && _no != _item_no;
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            // Trimmed again so new_item_no holds the same value the enable check tested.
            new_item_no = tb_new_no.Text.Trim();
        }

        private void InitializeComponent()
        {
            this.tb_old_no = new UltraTextEditor();
            this.tb_new_no = new UltraTextEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lb_name = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(130, 21);
            this.tb_old_no.Location = new System.Drawing.Point(148, 12);
            this.tb_old_no.Name = "tb_old_no";
            this.tb_old_no.Size = new System.Drawing.Size(140, 21);
            this.tb_old_no.ReadOnly = true;
            this.lb_name.Location = new System.Drawing.Point(148, 39);
            this.lb_name.Size = new System.Drawing.Size(220, 21);
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Size = new System.Drawing.Size(130, 21);
            this.tb_new_no.Location = new System.Drawing.Point(148, 66);
            this.tb_new_no.Name = "tb_new_no";
            this.tb_new_no.Size = new System.Drawing.Size(140, 21);
            this.bu_ok.Location = new System.Drawing.Point(212, 100);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(293, 100);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(380, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_old_no);
            this.Controls.Add(this.lb_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_new_no);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Change_deb_kre_pro_no";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
