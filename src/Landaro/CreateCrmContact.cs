/*
 * A fixed-size modal dialog whose combo box offers four contact types; OK and Cancel close it
 * through their DialogResult values, and Enter or Escape press them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Landaro
{
    /// <summary>
    /// Asks which kind of CRM contact to create. The callers read cbContactType.SelectedIndex:
    /// 0 = emne (blank contact), 1 = debitor, 2 = kreditor, 3 = medlem; -1 when nothing is chosen.
    /// </summary>
    public class CreateCrmContact : Form
    {
        public ComboBox cbContactType;
        private Label lblContactType;
        private Button btnOk;
        private Button btnCancel;

        public CreateCrmContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DropDownList allows no typed text, so only the four listed items can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblContactType = new Label();
            this.cbContactType = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // lblContactType
            this.lblContactType.Text = "Opret CRM kontakt som:";
            this.lblContactType.Location = new Point(12, 15);
            this.lblContactType.Size = new Size(140, 20);
            // cbContactType
            this.cbContactType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbContactType.Items.AddRange(new object[] { "Emne", "Debitor", "Kreditor", "Medlem" });
            this.cbContactType.Location = new Point(155, 12);
            this.cbContactType.Size = new Size(160, 21);
            // btnOk
            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(159, 50);
            this.btnOk.Size = new Size(75, 25);
            // btnCancel
            this.btnCancel.Text = "Annuller";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(240, 50);
            this.btnCancel.Size = new Size(75, 25);
            // CreateCrmContact
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(330, 88);
            this.Controls.AddRange(new Control[] { this.lblContactType, this.cbContactType, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateCrmContact";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ny CRM kontakt";
            this.ResumeLayout(false);
        }
    }
}
