using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The choice of the service agreement template that a new agreement is made from (the add of
    /// LandaroServiceKartotek); the service counterpart of Functions.select_product_template.
    /// </summary>
    public class select_service_template : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled by the caller before the dialog is shown. It needs the columns "Text" (the shown
        /// text) and "ServiceNo" (the value).
        /// </summary>
        public DataTable dt_product_templates = new DataTable();
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_service_templates;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;

        public select_service_template()
        {
            cb_service_templates = new Infragistics.Win.UltraWinEditors.UltraComboEditor { Location = new Point(33, 25), Size = new Size(256, 21) };
            buOk = new Infragistics.Win.Misc.UltraButton { Text = "Ok (F6)", DialogResult = DialogResult.OK, Location = new Point(33, 67), Size = new Size(120, 40) };
            buCancel = new Infragistics.Win.Misc.UltraButton { Text = "Fortryd (F7)", DialogResult = DialogResult.Cancel, Location = new Point(169, 67), Size = new Size(120, 40) };
            Controls.Add(cb_service_templates);
            Controls.Add(buOk);
            Controls.Add(buCancel);
            AcceptButton = buOk;
            CancelButton = buCancel;
            ClientSize = new Size(320, 124);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vælg skabelon";
            KeyPreview = true;
            Load += select_service_template_Load;
            KeyDown += select_service_template_KeyDown;
        }

        private void select_service_template_Load(object sender, EventArgs e)
        {
            cb_service_templates.DataSource = dt_product_templates;
            cb_service_templates.DisplayMember = "Text";
            cb_service_templates.ValueMember = "ServiceNo";
            // The first template is preselected, so OK returns a choice whenever the table has rows.
            cb_service_templates.SelectedIndex = 0;
        }

        private void select_service_template_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6) | (e.KeyCode == Keys.Return))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
