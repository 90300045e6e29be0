using System.Windows.Forms;

namespace UserLogin
{
    partial class LoginFormAdv : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel LoginFormAdv_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LoginFormAdv_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LoginFormAdv_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LoginFormAdv_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LoginFormAdv_UltraFormManager_Dock_Area_Bottom;
        private Label lUserLoginName;
        private Button buLogin;
        public Button buCancel;
        private Label lPinCode;
        private Infragistics.Win.Misc.UltraLabel lbl_error;
        private Panel pnl_error;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor CbAppUsers;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPassword;
        public Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         
        public LoginFormAdv()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFormAdv));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.LoginFormAdv_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.lUserLoginName = new System.Windows.Forms.Label();
            this.buLogin = new System.Windows.Forms.Button();
            this.buCancel = new System.Windows.Forms.Button();
            this.lPinCode = new System.Windows.Forms.Label();
            this.CbAppUsers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_error = new Infragistics.Win.Misc.UltraLabel();
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.pnl_error = new System.Windows.Forms.Panel();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.LoginFormAdv_Fill_Panel.ClientArea.SuspendLayout();
            this.LoginFormAdv_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbAppUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPassword)).BeginInit();
            this.pnl_error.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // LoginFormAdv_Fill_Panel
            // 
            //
            // LoginFormAdv_Fill_Panel.ClientArea
            //
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.lUserLoginName);
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.buLogin);
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.lPinCode);
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.CbAppUsers);
            this.LoginFormAdv_Fill_Panel.ClientArea.Controls.Add(this.TbxPassword);
            this.LoginFormAdv_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LoginFormAdv_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoginFormAdv_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.LoginFormAdv_Fill_Panel.Name = "LoginFormAdv_Fill_Panel";
            this.LoginFormAdv_Fill_Panel.Size = new System.Drawing.Size(214, 214);
            this.LoginFormAdv_Fill_Panel.TabIndex = 0;
            // 
            // lUserLoginName
            // 
            this.lUserLoginName.AutoSize = true;
            this.lUserLoginName.BackColor = System.Drawing.Color.Transparent;
            this.lUserLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUserLoginName.Location = new System.Drawing.Point(13, 16);
            this.lUserLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lUserLoginName.Name = "lUserLoginName";
            this.lUserLoginName.Size = new System.Drawing.Size(76, 16);
            this.lUserLoginName.TabIndex = 28;
            this.lUserLoginName.Text = "Brugernavn";
            // 
            // buLogin
            // 
            this.buLogin.Location = new System.Drawing.Point(16, 129);
            this.buLogin.Name = "buLogin";
            this.buLogin.Size = new System.Drawing.Size(92, 31);
            this.buLogin.TabIndex = 24;
            this.buLogin.Text = "login";
            this.buLogin.UseVisualStyleBackColor = true;
            this.buLogin.Click += new System.EventHandler(this.buLogin_Click);
            // 
            // buCancel
            // 
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(114, 129);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(92, 31);
            this.buCancel.TabIndex = 25;
            this.buCancel.Text = "cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // lPinCode
            // 
            this.lPinCode.AutoSize = true;
            this.lPinCode.BackColor = System.Drawing.Color.Transparent;
            this.lPinCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPinCode.Location = new System.Drawing.Point(13, 69);
            this.lPinCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lPinCode.Name = "lPinCode";
            this.lPinCode.Size = new System.Drawing.Size(67, 16);
            this.lPinCode.TabIndex = 26;
            this.lPinCode.Text = "Password";
            // 
            // CbAppUsers
            // 
            this.CbAppUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CbAppUsers.Location = new System.Drawing.Point(16, 33);
            this.CbAppUsers.Margin = new System.Windows.Forms.Padding(4);
            this.CbAppUsers.Name = "CbAppUsers";
            this.CbAppUsers.Size = new System.Drawing.Size(190, 31);
            this.CbAppUsers.TabIndex = 31;
            // 
            // TbxPassword
            // 
            this.TbxPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxPassword.Location = new System.Drawing.Point(16, 86);
            this.TbxPassword.Margin = new System.Windows.Forms.Padding(4);
            this.TbxPassword.Name = "TbxPassword";
            this.TbxPassword.Size = new System.Drawing.Size(190, 31);
            this.TbxPassword.TabIndex = 32;
            // 
            // lbl_error
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_error.Appearance = appearance1;
            this.lbl_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_error.Location = new System.Drawing.Point(0, 0);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(214, 27);
            this.lbl_error.TabIndex = 29;
            this.lbl_error.UseAppStyling = false;
            // 
            // _LoginFormAdv_UltraFormManager_Dock_Area_Left
            // 
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.Name = "_LoginFormAdv_UltraFormManager_Dock_Area_Left";
            this._LoginFormAdv_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 214);
            // 
            // _LoginFormAdv_UltraFormManager_Dock_Area_Right
            // 
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(222, 32);
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.Name = "_LoginFormAdv_UltraFormManager_Dock_Area_Right";
            this._LoginFormAdv_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 214);
            // 
            // _LoginFormAdv_UltraFormManager_Dock_Area_Top
            // 
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.Name = "_LoginFormAdv_UltraFormManager_Dock_Area_Top";
            this._LoginFormAdv_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(230, 32);
            // 
            // _LoginFormAdv_UltraFormManager_Dock_Area_Bottom
            // 
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 246);
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.Name = "_LoginFormAdv_UltraFormManager_Dock_Area_Bottom";
            this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(230, 8);
            // 
            // pnl_error
            // 
            this.pnl_error.Controls.Add(this.lbl_error);
            this.pnl_error.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_error.Location = new System.Drawing.Point(8, 219);
            this.pnl_error.Name = "pnl_error";
            this.pnl_error.Size = new System.Drawing.Size(214, 27);
            this.pnl_error.TabIndex = 31;
            // 
            // LoginFormAdv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 254);
            this.Controls.Add(this.pnl_error);
            this.Controls.Add(this.LoginFormAdv_Fill_Panel);
            this.Controls.Add(this._LoginFormAdv_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._LoginFormAdv_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._LoginFormAdv_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._LoginFormAdv_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginFormAdv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bruger login";
            this.Load += new System.EventHandler(this.LoginFormAdv_Load);
            this.Shown += new System.EventHandler(this.LoginFormAdv_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.LoginFormAdv_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LoginFormAdv_Fill_Panel.ClientArea.PerformLayout();
            this.LoginFormAdv_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbAppUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPassword)).EndInit();
            this.pnl_error.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
