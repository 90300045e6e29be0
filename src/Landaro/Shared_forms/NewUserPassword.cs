/*
 * Asks for a new password twice in a small fixed dialog and stores a BCrypt hash of it on the
 * AppUsers row whose id was given to the constructor. Clicking OK, or pressing Enter since OK is
 * the accept button, calls SavePassword. Only a true result sets DialogResult.OK and closes the
 * form. Empty or unequal entries show a message and keep the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Sets a new password for a user: typed twice, stored as a BCrypt hash in AppUsers.Password.
    /// </summary>
    public class NewUserPassword : Form
    {
        private readonly int _appUserId;
        private UltraTextEditor TbxPassword;
        private UltraTextEditor TbxPasswordRepeat;
        private UltraButton BtnOk;
        private UltraButton BtnCancel;

        /// <summary>
        /// The id is kept for the form's whole life and picks the row that SavePassword updates.
        /// The controls are placed in code at fixed pixel positions.
        /// </summary>
        public NewUserPassword(int appUserId)
        {
            _appUserId = appUserId;
            Label lblPassword = new Label() { Left = 12, Top = 15, Width = 130, Text = "Ny adgangskode" };
            Label lblRepeat = new Label() { Left = 12, Top = 45, Width = 130, Text = "Gentag adgangskode" };
            TbxPassword = new UltraTextEditor() { Left = 150, Top = 12, Width = 200, PasswordChar = '*' };
            TbxPasswordRepeat = new UltraTextEditor() { Left = 150, Top = 42, Width = 200, PasswordChar = '*' };
            BtnOk = new UltraButton() { Left = 194, Top = 80, Width = 75, Text = "OK" };
            // The DialogResult on the cancel button closes the dialog without a handler. OK has
            // none, so it closes only through BtnOk_Click.
            BtnCancel = new UltraButton() { Left = 275, Top = 80, Width = 75, Text = "Afbryd", DialogResult = DialogResult.Cancel };
            BtnOk.Click += BtnOk_Click;
            Controls.AddRange(new Control[] { lblPassword, lblRepeat, TbxPassword, TbxPasswordRepeat, BtnOk, BtnCancel });
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(364, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (SavePassword(TbxPassword.Text, TbxPasswordRepeat.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Stores the password when both entries are equal and not empty.
        /// </summary>
        public bool SavePassword(string password, string repeat)
        {
            // This check runs before any database work, so a mismatch never opens a connection.
            if (string.IsNullOrEmpty(password) || password != repeat)
            {
                LandaroMessageBox.Show("Adgangskoderne er tomme eller ikke ens", Text);
                return false;
            }
            using (var data = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                var user = data.AppUsers.Where(w => w.Id == _appUserId).FirstOrDefault();
                // An id with no matching user returns false with no message, so OK leaves the
                // dialog open silently.
                if (user == null) return false;
                // HashPassword makes a new salt each call, so the same password saved twice gives
                // different hashes.
                user.Password = BCrypt.Net.BCrypt.HashPassword(password);
                data.SaveChanges();
            }
            return true;
        }
    }
}
