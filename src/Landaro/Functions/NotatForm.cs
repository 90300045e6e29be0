/*
 * Hosts a modal note editor. The fixed-text button loads the form's rows through a short-lived
 * db_conn, lets F5_search pick one, and writes it into tbNotat at the caret. The parameterless
 * constructor hides that button, while the fixed_texts constructor leaves it visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Edits a longer text (a note, a line description) in tbNotat. Opened for a form of the
    /// fixed_texts list, it also offers that form's fixed texts ("Faste tekster"); the chosen one is
    /// inserted at the cursor. OK returns DialogResult.OK, and the caller reads tbNotat.Text.
    /// </summary>
    public class NotatForm : Form
    {
        public TextBox tbNotat;
        public Button btnOK;
        public Button btnCancel;
        public Button btnFixedTexts;

        private readonly fixed_texts _form;
        private readonly bool _useFixedTexts;

        public NotatForm()
        {
            InitializeComponent();
            btnFixedTexts.Visible = false;
        }

        public NotatForm(fixed_texts form)
        {
            _form = form;
            _useFixedTexts = true;
            InitializeComponent();
        }

        /// <summary>True shows the text without letting it be changed.</summary>
        public bool Readonly
        {
            get { return tbNotat.ReadOnly; }
            set
            {
                tbNotat.ReadOnly = value;
                // Inserting stays disabled while the text is read-only, and whenever the form was
                // built without a fixed_texts value.
                btnFixedTexts.Enabled = !value && _useFixedTexts;
            }
        }

        private void InitializeComponent()
        {
            tbNotat = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            btnFixedTexts = new Button();
            Panel pnlButtons = new Panel();
            SuspendLayout();

            tbNotat.Multiline = true;
            tbNotat.AcceptsReturn = true;
            tbNotat.ScrollBars = ScrollBars.Vertical;
            tbNotat.Dock = DockStyle.Fill;

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Size = new Size(480, 40);
            btnFixedTexts.Text = "Faste tekster";
            btnFixedTexts.Size = new Size(100, 25);
            btnFixedTexts.Location = new Point(8, 8);
            btnFixedTexts.Click += BtnFixedTexts_Click;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Size = new Size(75, 25);
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new Point(312, 8);
            btnCancel.Text = "Annuller";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Size = new Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(393, 8);
            pnlButtons.Controls.Add(btnFixedTexts);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);

            Controls.Add(tbNotat);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
            ClientSize = new Size(480, 300);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Notat";
            ResumeLayout(false);
        }

        private void BtnFixedTexts_Click(object sender, EventArgs e)
        {
            DataTable dt;
            using (db_conn conn = new db_conn("NotatForm"))
            {
                // The connection is disposed once the rows are read, before any dialog opens.
                dt = db_text_archiv_func.Get_form_fixed_texts((int)_form, conn.da);
            }
            // With a null or empty table, a message is shown and the search dialog never opens.
            if (dt == null || dt.Rows.Count == 0)
            {
                LandaroMessageBox.Show("Der er ingen faste tekster til denne form.", "Faste tekster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult dialog_return = DialogResult.None;
            // dialog_return starts as None, so only an explicit OK with non-empty text counts as a
            // choice.
            string text = F5_search.search_of_fixed_text(dt, "", ref dialog_return, "Text");
            if (dialog_return == DialogResult.OK && !string.IsNullOrEmpty(text))
            {
                // Assigning SelectedText replaces any selected text, or inserts at the caret when
                // nothing is selected.
                tbNotat.SelectedText = text;
                tbNotat.Focus();
            }
        }
    }
}
