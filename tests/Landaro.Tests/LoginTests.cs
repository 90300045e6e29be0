/*
 * Drives the login form against the seeded database. ShowLogin fills the global connection values
 * that the form reads, then shows it. Login picks the admin user in the user combo, types a
 * password and clicks the login button, reaching those private controls by reflection. The two
 * tests then read what the click left on the form: on success an OK result with the admin's name,
 * role and company, and on refusal no OK, no login name and the error label's text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using UserLogin;
using Xunit;

namespace Landaro.Tests
{
    // Behind the licence: the login form (001 UserLogin/LoginForm) lists the active users from the seeded database
    // and lets the seeded user in through its own BCrypt check, as the start does after the licence gates.
    [Collection("Database")]
    public class LoginTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name; if the name does not match, GetField
        /// returns null and the call throws instead of handing back a default.
        /// </summary>
        private static T Field<T>(LoginForm form, string name) =>
            (T)typeof(LoginForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static LoginForm ShowLogin()
        {
            // What the start sets from DbConnectAll.xml before it opens the login.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.Datasource = "127.0.0.1,14330";
            GlobalVar.Database = "Landaro";
            GlobalVar.DBUser_ID = "landaro";
            GlobalVar.DBPassword = "Landaro-1";
            var form = new LoginForm();
            form.Show();
            // Pumps the queued window messages once, so that whatever showing the form posted has
            // been handled before a test reads its list or controls.
            Application.DoEvents();
            return form;
        }

        private static void Login(LoginForm form, string password)
        {
            var users = Field<UltraCombo>(form, "CbLoginUsers");
            // The combo is set by the user's Id rather than by its text; if AppUserList holds no
            // admin, Find returns null and reading Id throws.
            users.Value = form.AppUserList.Find(u => u.LoginName == "admin").Id;
            Field<UltraTextEditor>(form, "TbxLoginPassword").Text = password;
            // PerformClick runs the click handler synchronously, so DialogResult, LoginName and
            // the error label are already set when Login returns.
            Field<Button>(form, "buLogin").PerformClick();
        }

        [Fact]
        public void Seeded_user_logs_in_with_the_documented_password()
        {
            using (LoginForm form = ShowLogin())
            {
                Assert.Contains(form.AppUserList, u => u.LoginName == "admin");
                Login(form, "landaro");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("admin", form.LoginName);
                Assert.Equal("0", form.UserRole);
                Assert.Equal(1, form.ActiveCompany);
            }
        }

        [Fact]
        public void Wrong_password_is_refused_and_the_form_stays_open()
        {
            using (LoginForm form = ShowLogin())
            {
                Login(form, "not-the-password");
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                // A refused password leaves LoginName unset, as it was before the click.
                Assert.Null(form.LoginName);
                Assert.Equal("Password er forkert", Field<Infragistics.Win.Misc.UltraLabel>(form, "lbl_error").Text);
            }
        }
    }
}
