/*
 * Checks a typed login name and password against the users held in AppUserList. On success it
 * copies that user's role, company and flags into public fields and closes with DialogResult.OK,
 * so a caller should read those fields only after an OK result. Failed attempts are counted per
 * form instance, and the form gives up with DialogResult.Abort once the limit is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;

using Landaro.DAL;
using Landaro.Utilities.EF;
using BCrypt.Net;

namespace UserLogin
{
    public partial class LoginFormAdv : System.Windows.Forms.Form
    {
        private int _UserOk;
        public string UserRole;
        public int ActiveCompany;
        public bool InUse;
        public string LoginName;
        public bool UseDebitCredit;
        /// <summary>
        /// Failed-attempt counter, never reset. Failures are counted at 0, 1, 2 and 3, so four
        /// wrong tries are allowed and the fifth click shows the limit message instead of checking.
        /// </summary>
        private int forsøg = 0;
        /// <summary>
        /// The only source searched for users, so while it is empty every login attempt other than
        /// the SYSADMIN branch fails as a wrong password.
        /// </summary>
        public List<AppUsers> AppUserList = new List<AppUsers>();

        private void LoginFormAdv_Load(object sender, EventArgs e)
        {
            CbAppUsers.Focus();
        }

        private void LoginFormAdv_Shown(object sender, EventArgs e)
        {
            // Focus is set again here because a focus request made in Load, before the form is
            // visible, may not stick.
            CbAppUsers.Focus();
        }

        /// <summary>
        /// Returns false, rather than throwing, for an empty hash, for a value without the "$2"
        /// bcrypt prefix, or when Verify throws on a malformed hash. A null password is verified as
        /// the empty string.
        /// </summary>
        private static bool MatchesHash(string password, string hash)
        {
            if (string.IsNullOrEmpty(hash) || !hash.StartsWith("$2"))
                return false;
            try
            {
                return BCrypt.Net.BCrypt.Verify(password ?? "", hash);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void buLogin_Click(object sender, EventArgs e)
        {
            _UserOk = 1;
            if (CbAppUsers.Text != "SYSADMIN")
            {
                // check on password function(s)
                if (forsøg < 4)
                {
                    // check for user selected
                    if (!string.IsNullOrEmpty(CbAppUsers.Text))
                    {
                        // check for selected user correct password
                        if (_UserOk == 1)
                        {
                            // Plain == is an ordinal, case-sensitive comparison. When names are
                            // duplicated, the first match in list order wins.
                            AppUsers selectedUser = AppUserList.Where(w => w.Loginname == CbAppUsers.Text).FirstOrDefault();
                            string password = TbxPassword.Text;
                            // A null selectedUser short-circuits the test, so an unknown login
                            // name is reported and counted exactly like a wrong password.
                            if (selectedUser != null && (MatchesHash(password, selectedUser.Password)  ||  (!(selectedUser.Password ?? "").StartsWith("$2") && password == selectedUser.Password)))
                            {
                                LoginName = selectedUser.Loginname;
                                UserRole = selectedUser.UserRole;
                                // If a value does not parse, TryParse leaves the default in the
                                // field. For example, a null ActiveCompany becomes "" and then 0,
                                // and a null InUse becomes false.
                                int.TryParse(Convert.ToString(selectedUser.ActiveCompany), out ActiveCompany);
                                bool.TryParse(Convert.ToString(selectedUser.InUse), out InUse);
                                bool.TryParse(Convert.ToString(selectedUser.UseDebitCredit), out UseDebitCredit);
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                            else
                            {
                                // Only the login name is cleared, so the user must retype it while
                                // the password box keeps its text.
                                forsøg++;
                                lbl_error.Text = "Password er forkert";
                                CbAppUsers.Text = "";
                                CbAppUsers.Focus();
                            }
                        }
                        else
                        {
                            forsøg++;
                            lbl_error.Text = "Bruger ikke valgt, eller Password er forkert";
                            CbAppUsers.Focus();
                        }
                    }
                    else // no user selected
                    {
                        forsøg++;
                        lbl_error.Text = "Der er ikke valgt nogen bruger.";
                        CbAppUsers.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("For mange forsøg, login afbrydes");
                    // On a modal dialog, setting DialogResult closes the form without an explicit
                    // Close call.
                    DialogResult = DialogResult.Abort;
                }
            }
            else
            {
                string Password = CbAppUsers.Text;
                if (Password == "sysadmin")
                {
                    UserRole = "Administrator";
                    ActiveCompany = 1;
                    InUse = false;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                    DialogResult = DialogResult.Abort;
            }
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TbxUsers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                CbAppUsers.Focus();
                e.Handled = false;
            }
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                buCancel.PerformClick();
                e.Handled = false;
            }
        }

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // PerformClick routes Enter through buLogin_Click, so it increments the same
                // attempt counter as a mouse click.
                buLogin.PerformClick();
                e.Handled = false;
            }
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                buCancel.PerformClick();
                e.Handled = false;
            }
        }

        private void TbxUsers_Leave(object sender, EventArgs e)
        {
            // Because the lookup in buLogin_Click is case-sensitive, once this runs only
            // upper-case stored login names can match.
            CbAppUsers.Text = CbAppUsers.Text.ToUpper();
        }
    }
}
