/*
 * Modal dialog that collects a calendar owner's key, name, e-mail address and its visible and
 * locked flags. The caller prepares it through ShowMe and reads the results from the read-only
 * properties after ShowMe returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Shared_forms.Schedule
{
    /// <summary>
    /// Asks for a calendar owner's key, name, e-mail address and whether it is visible and locked;
    /// the calendar info is the one the owner goes to; ShowMe(null) asks for a new owner, ShowMe(owner) starts from that owner's values.
    /// </summary>
    public class frmOwner : Form
    {
        private readonly TextBox tbKey = new TextBox();
        private readonly TextBox tbName = new TextBox();
        private readonly TextBox tbEMail = new TextBox();
        /// <summary>
        /// Visible starts ticked and Locked unticked, so ShowMe(null) offers a visible, unlocked
        /// owner with three empty text fields.
        /// </summary>
        private readonly CheckBox cbVisible = new CheckBox { Text = "Synlig", Checked = true };
        private readonly CheckBox cbLocked = new CheckBox { Text = "Låst" };

        public frmOwner(UltraCalendarInfo calendarInfo)
        {
            Text = "Medarbejder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 190);
            string[] labels = { "Nøgle", "Navn", "E-mail" };
            Control[] fields = { tbKey, tbName, tbEMail, cbVisible, cbLocked };
            // Rows are 28 pixels apart: field i sits at y = 10 + 28i and its label 3 pixels lower.
            // The checkboxes at i = 3 and 4 land at y 94 and 122 and get no label, because only
            // three labels exist.
            for (int i = 0; i < fields.Length; i++)
            {
                if (i < labels.Length) Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 28), AutoSize = true });
                fields[i].Location = new Point(80, 10 + i * 28);
                fields[i].Width = 200;
                Controls.Add(fields[i]);
            }
            Button buOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(124, 155) };
            Button buCancel = new Button { Text = "Annuller", DialogResult = DialogResult.Cancel, Location = new Point(205, 155) };
            Controls.Add(buOk);
            Controls.Add(buCancel);
            // Enter and Escape close the dialog through these buttons, giving OK or Cancel as the
            // result.
            AcceptButton = buOk;
            CancelButton = buCancel;
        }

        /// <summary>
        /// These read the controls directly, so they hold the entered values once ShowDialog has
        /// returned, whether the result was OK or Cancel.
        /// </summary>
        public string Key => tbKey.Text;
        public string OwnerName => tbName.Text;
        public string EMailAddress => tbEMail.Text;
        public bool OwnerVisible => cbVisible.Checked;
        public bool Locked => cbLocked.Checked;

        public DialogResult ShowMe(Owner owner)
        {
            if (owner != null)
            {
                tbKey.Text = owner.Key;
                tbName.Text = owner.Name;
                tbEMail.Text = owner.EmailAddress;
                cbVisible.Checked = owner.Visible;
                cbLocked.Checked = owner.Locked;
            }
            return ShowDialog();
        }
    }
}
