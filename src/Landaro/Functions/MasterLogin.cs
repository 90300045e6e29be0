/*
 * A small login dialog that sets shared flags on GlobalVar.MasterInfo and GlobalVar.TesterInfo. On
 * load it reads MasterStatus to show the status and to decide whether the entry controls or the
 * Logout button are usable. Clicking Login or pressing Enter in the text box both run check_login,
 * which compares the typed text with two fixed strings. A match sets the matching flag and hides
 * the form, and a mismatch shows an error. Logout clears MasterStatus and hides the form, which
 * keeps the instance rather than closing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public class MasterLogin : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_MasterLogin;
        private Infragistics.Win.Misc.UltraButton Btn_MasterLogin;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel MasterLogin_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MasterLogin_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MasterLogin_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MasterLogin_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _MasterLogin_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraLabel ULbl_Status;
        private Infragistics.Win.Misc.UltraLabel ULbl_LoginError;
        private System.Windows.Forms.CheckBox Cb_ShowPassword;
        private IContainer components = null;

        public MasterLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both buttons are enabled first, then one is disabled: when logged in, entry and Login
        /// are blocked and Logout remains; when logged out, Logout is blocked. TesterStatus plays
        /// no part here.
        /// </summary>
        private void MasterLogin_Load(object sender, EventArgs e)
        {
            ULbl_Status.Text = "Login Status: " + GlobalVar.MasterInfo.MasterStatus.ToString();
            Btn_MasterLogin.Enabled = true;
            ultraButton2.Enabled = true;

            if (GlobalVar.MasterInfo.MasterStatus == true)
            {
                Tbx_MasterLogin.Enabled = false;
                Btn_MasterLogin.Enabled = false;
                Cb_ShowPassword.Enabled = false;
            }
            if (GlobalVar.MasterInfo.MasterStatus == false)
            {
                ultraButton2.Enabled = false;
            }
            Tbx_MasterLogin.Focus();
        }

        /// <summary>
        /// Wired to Btn_MasterLogin, the Login button, despite its name.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            check_login();
            return;
        }
        /// <summary>
        /// Wired to the Logout button. It resets only MasterStatus and leaves TesterStatus as it
        /// is.
        /// </summary>
        private void ultraButton2_Click_1(object sender, EventArgs e)
        {
            GlobalVar.MasterInfo.MasterStatus = false;
            this.Hide();
            return;
        }

        /// <summary>
        /// '\0' shows the text plainly, while '*' restores the mask set in InitializeComponent.
        /// </summary>
        private void Cb_ShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox c = sender as System.Windows.Forms.CheckBox;
            if (c.Checked)
                this.Tbx_MasterLogin.PasswordChar = '\0';
            else
                this.Tbx_MasterLogin.PasswordChar = '*';
        }
        /// <summary>
        /// The master string is tested before the tester string. On failure the box is emptied so
        /// the next attempt starts blank.
        /// </summary>
        private void check_login()
        {
            if (Tbx_MasterLogin.Text == "<MASTER_PASSWORD>")
            {
                GlobalVar.MasterInfo.MasterStatus = true;
                this.Hide();
                return;
            }
            else if (Tbx_MasterLogin.Text == "<TESTER_PASSWORD>")
            {
                GlobalVar.TesterInfo.TesterStatus = true;
                this.Hide();
                return;
            }
            else
            {
                ULbl_LoginError.Text = "Forkert Password";
                Tbx_MasterLogin.Text = "";
                return;
            }
        }

        /// <summary>
        /// Only Return starts a login. e.Handled is not set, so every key still reaches the editor.
        /// </summary>
        private void Tbx_MasterLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                check_login();
            return;
        }

        /// <summary>
        /// components owns ultraFormManager1, so disposing it also releases the form manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterLogin));
            this.Tbx_MasterLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Btn_MasterLogin = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.MasterLogin_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.Cb_ShowPassword = new System.Windows.Forms.CheckBox();
            this.ULbl_LoginError = new Infragistics.Win.Misc.UltraLabel();
            this.ULbl_Status = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this._MasterLogin_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MasterLogin_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MasterLogin_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MasterLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.MasterLogin_Fill_Panel.ClientArea.SuspendLayout();
            this.MasterLogin_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tbx_MasterLogin
            // 
            this.Tbx_MasterLogin.Location = new System.Drawing.Point(22, 42);
            this.Tbx_MasterLogin.Name = "Tbx_MasterLogin";
            this.Tbx_MasterLogin.PasswordChar = '*';
            this.Tbx_MasterLogin.Size = new System.Drawing.Size(183, 21);
            this.Tbx_MasterLogin.TabIndex = 0;
            this.Tbx_MasterLogin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_MasterLogin_KeyPress);
            // 
            // Btn_MasterLogin
            // 
            this.Btn_MasterLogin.Location = new System.Drawing.Point(22, 69);
            this.Btn_MasterLogin.Name = "Btn_MasterLogin";
            this.Btn_MasterLogin.Size = new System.Drawing.Size(77, 23);
            this.Btn_MasterLogin.TabIndex = 1;
            this.Btn_MasterLogin.Text = "Login";
            this.Btn_MasterLogin.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // MasterLogin_Fill_Panel.ClientArea
            // 
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.Cb_ShowPassword);
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.ULbl_LoginError);
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.ULbl_Status);
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.ultraButton2);
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.Btn_MasterLogin);
            this.MasterLogin_Fill_Panel.ClientArea.Controls.Add(this.Tbx_MasterLogin);
            this.MasterLogin_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MasterLogin_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterLogin_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.MasterLogin_Fill_Panel.Name = "MasterLogin_Fill_Panel";
            this.MasterLogin_Fill_Panel.Size = new System.Drawing.Size(225, 135);
            this.MasterLogin_Fill_Panel.TabIndex = 0;
            // 
            // Cb_ShowPassword
            // 
            this.Cb_ShowPassword.AutoSize = true;
            this.Cb_ShowPassword.Location = new System.Drawing.Point(190, 22);
            this.Cb_ShowPassword.Name = "Cb_ShowPassword";
            this.Cb_ShowPassword.Size = new System.Drawing.Size(15, 14);
            this.Cb_ShowPassword.TabIndex = 6;
            this.Cb_ShowPassword.UseVisualStyleBackColor = true;
            this.Cb_ShowPassword.CheckedChanged += new System.EventHandler(this.Cb_ShowPassword_CheckedChanged);
            // 
            // ULbl_LoginError
            // 
            this.ULbl_LoginError.Location = new System.Drawing.Point(22, 98);
            this.ULbl_LoginError.Name = "ULbl_LoginError";
            this.ULbl_LoginError.Size = new System.Drawing.Size(183, 14);
            this.ULbl_LoginError.TabIndex = 5;
            // 
            // ULbl_Status
            // 
            this.ULbl_Status.Location = new System.Drawing.Point(22, 22);
            this.ULbl_Status.Name = "ULbl_Status";
            this.ULbl_Status.Size = new System.Drawing.Size(183, 14);
            this.ULbl_Status.TabIndex = 4;
            this.ULbl_Status.Text = "LoginStatus";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(128, 69);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(77, 23);
            this.ultraButton2.TabIndex = 2;
            this.ultraButton2.Text = "Logout";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click_1);
            // 
            // _MasterLogin_UltraFormManager_Dock_Area_Left
            // 
            this._MasterLogin_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MasterLogin_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MasterLogin_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._MasterLogin_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MasterLogin_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._MasterLogin_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._MasterLogin_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._MasterLogin_UltraFormManager_Dock_Area_Left.Name = "_MasterLogin_UltraFormManager_Dock_Area_Left";
            this._MasterLogin_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 135);
            // 
            // _MasterLogin_UltraFormManager_Dock_Area_Right
            // 
            this._MasterLogin_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MasterLogin_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MasterLogin_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._MasterLogin_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MasterLogin_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._MasterLogin_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._MasterLogin_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(233, 32);
            this._MasterLogin_UltraFormManager_Dock_Area_Right.Name = "_MasterLogin_UltraFormManager_Dock_Area_Right";
            this._MasterLogin_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 135);
            // 
            // _MasterLogin_UltraFormManager_Dock_Area_Top
            // 
            this._MasterLogin_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MasterLogin_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MasterLogin_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._MasterLogin_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MasterLogin_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._MasterLogin_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MasterLogin_UltraFormManager_Dock_Area_Top.Name = "_MasterLogin_UltraFormManager_Dock_Area_Top";
            this._MasterLogin_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(241, 32);
            // 
            // _MasterLogin_UltraFormManager_Dock_Area_Bottom
            // 
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 167);
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.Name = "_MasterLogin_UltraFormManager_Dock_Area_Bottom";
            this._MasterLogin_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(241, 8);
            // 
            // MasterLogin
            // 
            this.ClientSize = new System.Drawing.Size(241, 175);
            this.Controls.Add(this.MasterLogin_Fill_Panel);
            this.Controls.Add(this._MasterLogin_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._MasterLogin_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._MasterLogin_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._MasterLogin_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MasterLogin";
            this.Load += new System.EventHandler(this.MasterLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_MasterLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.MasterLogin_Fill_Panel.ClientArea.ResumeLayout(false);
            this.MasterLogin_Fill_Panel.ClientArea.PerformLayout();
            this.MasterLogin_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
