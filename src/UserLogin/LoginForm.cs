/*
 * Shows a login dialog that lists application users in a drop-down and checks the typed password
 * against the chosen user's stored value. On load, LoginForm_Load reads users from the
 * general-data Entity Framework context into AppUserList and binds them to CbLoginUsers.
 * buLogin_Click verifies a stored BCrypt hash directly. A stored value that is not a valid hash is
 * compared as plain text and, on a match, replaced in the database by a new BCrypt hash. On
 * success the user's name, role, company and flags go into public fields and DialogResult becomes
 * OK, so the caller reads them after the dialog returns.
 */
using DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition;
using BCrypt.Net;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.LoginClass;
using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LicensLib;
using System.Security.Cryptography;

namespace UserLogin
{
    public class LoginForm : Form
    {
        private int _UserOk;
        /// <summary>
        /// Failed attempts on this form instance. A check runs only while this is below 4, so the
        /// click after the fourth failure aborts instead.
        /// </summary>
        private int LoginAttempt = 0;
        /// <summary>
        /// Filled by LoginForm_Load and searched by Id in buLogin_Click. It carries the stored
        /// password values, which is why the Password column is hidden in the drop-down.
        /// </summary>
        public List<UserList> AppUserList = new List<UserList>();
        /// <summary>
        /// UserRole through UseDebitCredit are the dialog's results, written only when a login
        /// succeeds.
        /// </summary>
        public string UserRole;
        public int ActiveCompany;
        public bool InUse;
        public string LoginName;
        public int LoginId;
        public bool UseDebitCredit;

        private UltraFormManager ultraFormManager1;
        private UltraPanel LoginForm_Fill_Panel;
        private UltraFormDockArea _LoginForm_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _LoginForm_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _LoginForm_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _LoginForm_UltraFormManager_Dock_Area_Bottom;
        private Label lUserLoginName;
        private Button buLogin;
        public Button buCancel;
        private Label lPinCode;
        private UltraLabel lbl_error;
        public AppStylistRuntime appStylistRuntime1;
        private UltraCombo CbLoginUsers;
        private UltraTextEditor TbxLoginPassword;
        private System.ComponentModel.IContainer components = null;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                using (LandaroGeneralDataEntities GenContext = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr(@"LandaroGeneralDataEntities")))
                {
                    // Users whose UserRole is Deaktiveret, 3 or -1 are left out. A null
                    // ActiveCompany becomes 0, null InUse and UseDebitCredit become false, and
                    // rows are sorted by LoginName for the drop-down.
                    AppUserList = GenContext.AppUsers.Where(w => w.UserRole != "Deaktiveret" && w.UserRole != "3" && w.UserRole != "-1").Select(p => new UserList()
                    {
                        Id = p.Id,
                        LoginName = p.Loginname,
                        Password = p.Password,
                        UserRole = p.UserRole,
                        ActiveCompany = p.ActiveCompany ?? 0,
                        InUse = p.InUse ?? false,
                        UseDebitCredit = p.UseDebitCredit ?? false
                    }).OrderBy(ob => ob.LoginName).ToList();
                } // using

                if (AppUserList.Count > 0)
                {
                    CbLoginUsers.DataSource = AppUserList;
                    CbLoginUsers.DisplayMember = "LoginName";
                    CbLoginUsers.ValueMember = "Id";
                    CbLoginUsers.DisplayLayout.Bands[0].Columns["Password"].Hidden = true;
                    // Clearing Value leaves no user preselected.
                    CbLoginUsers.Value = "";
                }
            }
            catch
            {
                // Any failure while querying or binding lands here. If the query itself failed,
                // AppUserList keeps its empty initial list, so only the SYSADMIN path can succeed.
                MessageBox.Show("Kontakt systemadministrator\nbrugere mangler!", @"www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buLogin_Click(object sender, EventArgs e)
        {
            _UserOk = 1;

            // The Leave handler upper-cases the combo text, so typing sysadmin and tabbing away
            // also reaches the else branch below.
            if (CbLoginUsers.Text != "SYSADMIN")
            {
                // Counts 0 through 3 allow a check. The fourth failure sets the count to 4, and
                // the next click shows the too-many-attempts message.
                if (LoginAttempt < 4)
                {
                    // Value is the selected row's Id. A null, empty or non-numeric value fails to
                    // parse and leaves LoginId at 0, which passes the test below and is looked up
                    // like any other Id.
                    int.TryParse(Convert.ToString(CbLoginUsers.Value), out LoginId);

                    if (LoginId >= 0)
                    {
                        if (_UserOk == 1)
                        {
                            var db_password = AppUserList.FirstOrDefault(w => w.Id == LoginId);

                            if (db_password != null)
                            {
                                string enteredPassword = TbxLoginPassword.Text;
                                string storedHash = db_password.Password;
                                bool passwordMatches;
                                bool storedIsHash = false;

                                passwordMatches = false;
                                // A null or empty stored value skips Verify, so storedIsHash stays
                                // false and only the plain comparison below can match.
                                if (!string.IsNullOrEmpty(storedHash))
                                {
                                    try
                                    {
                                        // Verify throws when the stored value is not in BCrypt
                                        // format. The catch then leaves storedIsHash false, so the
                                        // value is treated as plain text.
                                        passwordMatches = BCrypt.Net.BCrypt.Verify(enteredPassword, storedHash);
                                        // Set whenever Verify returns, true or false, so a wrong
                                        // password against a real hash never falls through to the
                                        // plain comparison.
                                        storedIsHash = true;
                                    }
                                    catch (Exception)
                                    {
                                        passwordMatches = false;
                                    }
                                }

                                // Example: stored abc, typed abc. Verify throws, the row is
                                // reloaded by Id, HashPassword replaces abc with a new salted
                                // hash, and SaveChanges stores it, so the next login takes the
                                // Verify path. An empty stored value with an empty entry also
                                // matches here. If the row is gone from the database,
                                // passwordMatches stays false.
                                if (!storedIsHash && enteredPassword == db_password.Password)
                                {
                                    using (LandaroGeneralDataEntities GenContext = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr(@"LandaroGeneralDataEntities")))
                                    {
                                        var userRow = GenContext.AppUsers.Where(w => w.Id == db_password.Id).FirstOrDefault();
                                        if (userRow != null)
                                        {
                                            storedHash = BCrypt.Net.BCrypt.HashPassword(enteredPassword);
                                            userRow.Password = storedHash;
                                            GenContext.SaveChanges();
                                            passwordMatches = true;
                                        }
                                    }
                                }

                                if (passwordMatches)
                                {
                                    LoginName = db_password.LoginName;
                                    UserRole = db_password.UserRole;
                                    // Converting to string and parsing back copies the values
                                    // unchanged: an int prints and parses back, and a bool prints
                                    // as True or False, which bool.TryParse accepts.
                                    int.TryParse(Convert.ToString(db_password.ActiveCompany), out ActiveCompany);
                                    bool.TryParse(Convert.ToString(db_password.InUse), out bool OutInUse);
                                    InUse = OutInUse;
                                    bool.TryParse(Convert.ToString(db_password.UseDebitCredit), out bool OutUseDebitCredit);
                                    UseDebitCredit = OutUseDebitCredit;
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                else
                                {
                                    // Wrong password: the counter rises, the box is cleared and
                                    // focus returns to it for another try.
                                    LoginAttempt += 1;
                                    lbl_error.Text = "Password er forkert";
                                    TbxLoginPassword.Text = "";
                                    TbxLoginPassword.Focus();
                                }
                            }
                            else
                            {
                                // No loaded user has the parsed Id; this counts as a failed
                                // attempt, like a wrong password.
                                LoginAttempt += 1;
                                lbl_error.Text = "Brugeren " + CbLoginUsers.Text + " findes ikke";
                                TbxLoginPassword.Text = "";
                                TbxLoginPassword.Focus();
                            }
                        }
                        else
                        {
                            LoginAttempt += 1;
                            lbl_error.Text = "Bruger ikke valgt, eller Password er forkert";
                            CbLoginUsers.Focus();
                        }
                    }
                    else
                    {
                        // Reached only for a negative parsed Id.
                        LoginAttempt += 1;
                        lbl_error.Text = "Der er ikke valgt nogen bruger.";
                        CbLoginUsers.Focus();
                    }
                }
                else
                {
                    // Ends the dialog with Abort without calling Close; for a form shown with
                    // ShowDialog, setting DialogResult is enough.
                    MessageBox.Show("For mange forsøg, login afbrydes");
                    DialogResult = DialogResult.Abort;
                }
            }
            else
            {
                // Compares against a fixed value and skips both the user list and the attempt
                // counter; a wrong password aborts at once.
                string pwd = TbxLoginPassword.Text;
                if (pwd == "<sysadmin-password>")
                {
                    // Only role, company and InUse are set here. LoginName, LoginId and
                    // UseDebitCredit keep whatever they held before.
                    UserRole = "Administrator";
                    ActiveCompany = 1;
                    InUse = false;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Both Escape handlers reach this through buCancel.PerformClick.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CbLoginUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from the user list to the password box and Escape cancels. Handled ends
            // as false in both cases.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                TbxLoginPassword.Focus();
                e.Handled = false;
            }

            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                buCancel.PerformClick();
                e.Handled = false;
            }
        }

        private void TbxLoginPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits through buLogin.PerformClick, so keyboard and mouse logins run the
            // same checks.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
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

        private void CbLoginUsers_Leave(object sender, EventArgs e)
        {
            CbLoginUsers.Text = CbLoginUsers.Text.ToUpper();
        }

        /// <summary>
        /// Disposing components also disposes ultraFormManager1 and appStylistRuntime1, which were
        /// created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler above: Load, both button clicks, both KeyDown
        /// handlers and the combo's Leave. The password box masks input with * and accepts at most
        /// 300 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            ultraFormManager1 = new UltraFormManager(components);
            LoginForm_Fill_Panel = new UltraPanel();
            lbl_error = new UltraLabel();
            lUserLoginName = new Label();
            buLogin = new Button();
            buCancel = new Button();
            lPinCode = new Label();
            _LoginForm_UltraFormManager_Dock_Area_Left = new UltraFormDockArea();
            _LoginForm_UltraFormManager_Dock_Area_Right = new UltraFormDockArea();
            _LoginForm_UltraFormManager_Dock_Area_Top = new UltraFormDockArea();
            _LoginForm_UltraFormManager_Dock_Area_Bottom = new UltraFormDockArea();
            appStylistRuntime1 = new AppStylistRuntime(components);
            CbLoginUsers = new UltraCombo();
            TbxLoginPassword = new UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)ultraFormManager1).BeginInit();
            LoginForm_Fill_Panel.ClientArea.SuspendLayout();
            LoginForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CbLoginUsers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TbxLoginPassword).BeginInit();
            SuspendLayout();
            // 
            // ultraFormManager1
            // 
            ultraFormManager1.Form = this;
            // 
            // LoginForm_Fill_Panel
            // 
            LoginForm_Fill_Panel.ClientArea.Controls.Add(lbl_error);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(lUserLoginName);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(buLogin);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(buCancel);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(lPinCode);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(CbLoginUsers);
            LoginForm_Fill_Panel.ClientArea.Controls.Add(TbxLoginPassword);
            LoginForm_Fill_Panel.Cursor = Cursors.Default;
            LoginForm_Fill_Panel.Dock = DockStyle.Fill;
            LoginForm_Fill_Panel.Location = new Point(8, 32);
            LoginForm_Fill_Panel.Name = "LoginForm_Fill_Panel";
            LoginForm_Fill_Panel.Size = new Size(214, 213);
            LoginForm_Fill_Panel.TabIndex = 0;
            // 
            // lbl_error
            // 
            lbl_error.Dock = DockStyle.Bottom;
            lbl_error.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbl_error.Location = new Point(0, 178);
            lbl_error.Name = "lbl_error";
            lbl_error.Size = new Size(214, 35);
            lbl_error.TabIndex = 29;
            lbl_error.UseAppStyling = false;
            // 
            // lUserLoginName
            // 
            lUserLoginName.AutoSize = true;
            lUserLoginName.BackColor = Color.Transparent;
            lUserLoginName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lUserLoginName.Location = new Point(13, 16);
            lUserLoginName.Margin = new Padding(4, 0, 4, 0);
            lUserLoginName.Name = "lUserLoginName";
            lUserLoginName.Size = new Size(76, 16);
            lUserLoginName.TabIndex = 28;
            lUserLoginName.Text = "Brugernavn";
            // 
            // buLogin
            // 
            buLogin.Location = new Point(16, 129);
            buLogin.Name = "buLogin";
            buLogin.Size = new Size(92, 31);
            buLogin.TabIndex = 30;
            buLogin.Text = "login";
            buLogin.UseVisualStyleBackColor = true;
            buLogin.Click += new EventHandler(buLogin_Click);
            // 
            // buCancel
            // 
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new Point(114, 129);
            buCancel.Name = "buCancel";
            buCancel.Size = new Size(92, 31);
            buCancel.TabIndex = 40;
            buCancel.Text = "cancel";
            buCancel.UseVisualStyleBackColor = true;
            buCancel.Click += new EventHandler(buCancel_Click);
            // 
            // lPinCode
            // 
            lPinCode.AutoSize = true;
            lPinCode.BackColor = Color.Transparent;
            lPinCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lPinCode.Location = new Point(13, 69);
            lPinCode.Margin = new Padding(4, 0, 4, 0);
            lPinCode.Name = "lPinCode";
            lPinCode.Size = new Size(67, 16);
            lPinCode.TabIndex = 26;
            lPinCode.Text = "Password";
            // 
            // _LoginForm_UltraFormManager_Dock_Area_Left
            // 
            _LoginForm_UltraFormManager_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _LoginForm_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            _LoginForm_UltraFormManager_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _LoginForm_UltraFormManager_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _LoginForm_UltraFormManager_Dock_Area_Left.FormManager = ultraFormManager1;
            _LoginForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _LoginForm_UltraFormManager_Dock_Area_Left.Location = new Point(0, 32);
            _LoginForm_UltraFormManager_Dock_Area_Left.Name = "_LoginForm_UltraFormManager_Dock_Area_Left";
            _LoginForm_UltraFormManager_Dock_Area_Left.Size = new Size(8, 213);
            // 
            // _LoginForm_UltraFormManager_Dock_Area_Right
            // 
            _LoginForm_UltraFormManager_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _LoginForm_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            _LoginForm_UltraFormManager_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _LoginForm_UltraFormManager_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _LoginForm_UltraFormManager_Dock_Area_Right.FormManager = ultraFormManager1;
            _LoginForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _LoginForm_UltraFormManager_Dock_Area_Right.Location = new Point(222, 32);
            _LoginForm_UltraFormManager_Dock_Area_Right.Name = "_LoginForm_UltraFormManager_Dock_Area_Right";
            _LoginForm_UltraFormManager_Dock_Area_Right.Size = new Size(8, 213);
            // 
            // _LoginForm_UltraFormManager_Dock_Area_Top
            // 
            _LoginForm_UltraFormManager_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _LoginForm_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            _LoginForm_UltraFormManager_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _LoginForm_UltraFormManager_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _LoginForm_UltraFormManager_Dock_Area_Top.FormManager = ultraFormManager1;
            _LoginForm_UltraFormManager_Dock_Area_Top.Location = new Point(0, 0);
            _LoginForm_UltraFormManager_Dock_Area_Top.Name = "_LoginForm_UltraFormManager_Dock_Area_Top";
            _LoginForm_UltraFormManager_Dock_Area_Top.Size = new Size(230, 32);
            // 
            // _LoginForm_UltraFormManager_Dock_Area_Bottom
            // 
            _LoginForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _LoginForm_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            _LoginForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _LoginForm_UltraFormManager_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _LoginForm_UltraFormManager_Dock_Area_Bottom.FormManager = ultraFormManager1;
            _LoginForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _LoginForm_UltraFormManager_Dock_Area_Bottom.Location = new Point(0, 245);
            _LoginForm_UltraFormManager_Dock_Area_Bottom.Name = "_LoginForm_UltraFormManager_Dock_Area_Bottom";
            _LoginForm_UltraFormManager_Dock_Area_Bottom.Size = new Size(230, 8);
            // 
            // CbLoginUsers
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            CbLoginUsers.DisplayLayout.Appearance = appearance1;
            CbLoginUsers.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            CbLoginUsers.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            CbLoginUsers.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            CbLoginUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            CbLoginUsers.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            CbLoginUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            CbLoginUsers.DisplayLayout.MaxColScrollRegions = 1;
            CbLoginUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            CbLoginUsers.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            CbLoginUsers.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            CbLoginUsers.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            CbLoginUsers.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            CbLoginUsers.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            CbLoginUsers.DisplayLayout.Override.CellAppearance = appearance8;
            CbLoginUsers.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            CbLoginUsers.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            CbLoginUsers.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            CbLoginUsers.DisplayLayout.Override.HeaderAppearance = appearance10;
            CbLoginUsers.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            CbLoginUsers.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            CbLoginUsers.DisplayLayout.Override.RowAppearance = appearance11;
            CbLoginUsers.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            CbLoginUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            CbLoginUsers.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            CbLoginUsers.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            CbLoginUsers.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            CbLoginUsers.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
            CbLoginUsers.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CbLoginUsers.Location = new Point(16, 33);
            CbLoginUsers.Name = "CbLoginUsers";
            CbLoginUsers.Size = new Size(190, 30);
            CbLoginUsers.TabIndex = 10;
            CbLoginUsers.KeyDown += new KeyEventHandler(CbLoginUsers_KeyDown);
            CbLoginUsers.Leave += new EventHandler(CbLoginUsers_Leave);
            // 
            // TbxLoginPassword
            // 
            TbxLoginPassword.AccessibleDescription = "";
            TbxLoginPassword.AccessibleName = "";
            TbxLoginPassword.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TbxLoginPassword.Location = new Point(16, 86);
            TbxLoginPassword.MaxLength = 300;
            TbxLoginPassword.Name = "TbxLoginPassword";
            TbxLoginPassword.PasswordChar = '*';
            TbxLoginPassword.Size = new Size(190, 29);
            TbxLoginPassword.TabIndex = 20;
            TbxLoginPassword.KeyDown += new KeyEventHandler(TbxLoginPassword_KeyDown);
            // 
            // LoginForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(230, 253);
            Controls.Add(LoginForm_Fill_Panel);
            Controls.Add(_LoginForm_UltraFormManager_Dock_Area_Left);
            Controls.Add(_LoginForm_UltraFormManager_Dock_Area_Right);
            Controls.Add(_LoginForm_UltraFormManager_Dock_Area_Top);
            Controls.Add(_LoginForm_UltraFormManager_Dock_Area_Bottom);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "LoginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bruger login";
            Load += new EventHandler(LoginForm_Load);
            ((System.ComponentModel.ISupportInitialize)ultraFormManager1).EndInit();
            LoginForm_Fill_Panel.ClientArea.ResumeLayout(false);
            LoginForm_Fill_Panel.ClientArea.PerformLayout();
            LoginForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CbLoginUsers).EndInit();
            ((System.ComponentModel.ISupportInitialize)TbxLoginPassword).EndInit();
            ResumeLayout(false);
        }
    }
}
