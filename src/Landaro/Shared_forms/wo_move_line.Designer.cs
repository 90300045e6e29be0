namespace Landaro.Shared_forms
{
    partial class wo_move_line
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Ryd alle anvendte ressourcer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer genereret kode

        /// <summary>
        /// Metode som kræves for at understøtte designeren. Indholdet i denne metode må
        /// ikke redigeres med code-editoren.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wo_move_line));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            
            this.form_manager = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tbx_to_work_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_from_work_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_from = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_to = new Infragistics.Win.Misc.UltraLabel();
            this.btn_cancel = new Infragistics.Win.Misc.UltraButton();
            this.btn_ok = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._wo_move_line_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._wo_move_line_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._wo_move_line_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.val_work_order = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.lValgAfLinjer = new System.Windows.Forms.Label();
            this.buValgAfLinjer = new Infragistics.Win.Misc.UltraButton();
            this.lLinjerMarkeret = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.form_manager)).BeginInit();
            this.Fill_Panel.ClientArea.SuspendLayout();
            this.Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_to_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_from_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_work_order)).BeginInit();
            this.SuspendLayout();
            // 
            // form_manager
            // 
            this.form_manager.Form = this;
            // 
            // Fill_Panel
            // 
            // 
            // Fill_Panel.ClientArea
            // 
            this.Fill_Panel.ClientArea.Controls.Add(this.lLinjerMarkeret);
            this.Fill_Panel.ClientArea.Controls.Add(this.lValgAfLinjer);
            this.Fill_Panel.ClientArea.Controls.Add(this.buValgAfLinjer);
            this.Fill_Panel.ClientArea.Controls.Add(this.tbx_to_work_order);
            this.Fill_Panel.ClientArea.Controls.Add(this.tbx_from_work_order);
            this.Fill_Panel.ClientArea.Controls.Add(this.lbl_from);
            this.Fill_Panel.ClientArea.Controls.Add(this.lbl_to);
            this.Fill_Panel.ClientArea.Controls.Add(this.btn_cancel);
            this.Fill_Panel.ClientArea.Controls.Add(this.btn_ok);
            this.Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.Fill_Panel.Name = "Fill_Panel";
            this.Fill_Panel.Size = new System.Drawing.Size(271, 292);
            this.Fill_Panel.TabIndex = 0;
            // 
            // tbx_to_work_order
            // 
            this.tbx_to_work_order.Location = new System.Drawing.Point(62, 148);
            this.tbx_to_work_order.Name = "tbx_to_work_order";
            this.tbx_to_work_order.Size = new System.Drawing.Size(193, 21);
            this.tbx_to_work_order.TabIndex = 84;
            // 
            // tbx_from_work_order
            // 
            this.tbx_from_work_order.Location = new System.Drawing.Point(62, 20);
            this.tbx_from_work_order.Multiline = true;
            this.tbx_from_work_order.Name = "tbx_from_work_order";
            this.tbx_from_work_order.ReadOnly = true;
            this.tbx_from_work_order.Size = new System.Drawing.Size(193, 108);
            this.tbx_from_work_order.TabIndex = 83;
            // 
            // lbl_from
            // 
            appearance5.TextVAlignAsString = "Top";
            this.lbl_from.Appearance = appearance5;
            this.lbl_from.Location = new System.Drawing.Point(6, 19);
            this.lbl_from.Name = "lbl_from";
            this.lbl_from.Size = new System.Drawing.Size(50, 22);
            this.lbl_from.TabIndex = 82;
            this.lbl_from.Text = "Fra:";
            // 
            // lbl_to
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.lbl_to.Appearance = appearance8;
            this.lbl_to.Location = new System.Drawing.Point(6, 148);
            this.lbl_to.Name = "lbl_to";
            this.lbl_to.Size = new System.Drawing.Size(50, 21);
            this.lbl_to.TabIndex = 81;
            this.lbl_to.Text = "Til";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btn_cancel.Appearance = appearance2;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(144, 238);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Padding = new System.Drawing.Size(3, 0);
            this.btn_cancel.ShowOutline = false;
            this.btn_cancel.Size = new System.Drawing.Size(100, 40);
            this.btn_cancel.TabIndex = 80;
            this.btn_cancel.Text = "Fortryd (F7)";
            this.btn_cancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btn_ok.Appearance = appearance1;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.Location = new System.Drawing.Point(29, 238);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Padding = new System.Drawing.Size(3, 0);
            this.btn_ok.ShowOutline = false;
            this.btn_ok.Size = new System.Drawing.Size(100, 40);
            this.btn_ok.TabIndex = 70;
            this.btn_ok.Text = "Ok (F6)";
            this.btn_ok.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // ultraLabel1
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(62, 168);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(89, 16);
            this.ultraLabel1.TabIndex = 85;
            this.ultraLabel1.Text = "Tryk F5 for søg.";
            // 
            // _wo_move_line_UltraFormManager_Dock_Area_Left
            // 
            this._wo_move_line_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wo_move_line_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._wo_move_line_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._wo_move_line_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wo_move_line_UltraFormManager_Dock_Area_Left.FormManager = this.form_manager;
            this._wo_move_line_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._wo_move_line_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._wo_move_line_UltraFormManager_Dock_Area_Left.Name = "_wo_move_line_UltraFormManager_Dock_Area_Left";
            this._wo_move_line_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 292);
            // 
            // _wo_move_line_UltraFormManager_Dock_Area_Right
            // 
            this._wo_move_line_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wo_move_line_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._wo_move_line_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._wo_move_line_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wo_move_line_UltraFormManager_Dock_Area_Right.FormManager = this.form_manager;
            this._wo_move_line_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._wo_move_line_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(279, 32);
            this._wo_move_line_UltraFormManager_Dock_Area_Right.Name = "_wo_move_line_UltraFormManager_Dock_Area_Right";
            this._wo_move_line_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 292);
            // 
            // _wo_move_line_UltraFormManager_Dock_Area_Top
            // 
            this._wo_move_line_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wo_move_line_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._wo_move_line_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._wo_move_line_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wo_move_line_UltraFormManager_Dock_Area_Top.FormManager = this.form_manager;
            this._wo_move_line_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._wo_move_line_UltraFormManager_Dock_Area_Top.Name = "_wo_move_line_UltraFormManager_Dock_Area_Top";
            this._wo_move_line_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(287, 32);
            // 
            // _wo_move_line_UltraFormManager_Dock_Area_Bottom
            // 
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.FormManager = this.form_manager;
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 324);
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.Name = "_wo_move_line_UltraFormManager_Dock_Area_Bottom";
            this._wo_move_line_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(287, 8);
            // 
            // val_work_order
            // 
            this.val_work_order.NotificationSettings.Caption = "12121212";
            this.val_work_order.NotificationSettings.Text = "ababababab";
            this.val_work_order.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_work_order_Validating);
            // 
            // lValgAfLinjer
            // 
            this.lValgAfLinjer.AutoSize = true;
            this.lValgAfLinjer.BackColor = System.Drawing.Color.Transparent;
            this.lValgAfLinjer.Location = new System.Drawing.Point(163, 201);
            this.lValgAfLinjer.Name = "lValgAfLinjer";
            this.lValgAfLinjer.Size = new System.Drawing.Size(56, 13);
            this.lValgAfLinjer.TabIndex = 1045;
            this.lValgAfLinjer.Text = "Vælg linjer";
            // 
            // buValgAfLinjer
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buValgAfLinjer.Appearance = appearance3;
            this.buValgAfLinjer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FormCaptionButton;
            this.buValgAfLinjer.Location = new System.Drawing.Point(225, 197);
            this.buValgAfLinjer.Name = "buValgAfLinjer";
            this.buValgAfLinjer.Padding = new System.Drawing.Size(3, 0);
            this.buValgAfLinjer.ShowOutline = false;
            this.buValgAfLinjer.Size = new System.Drawing.Size(30, 27);
            this.buValgAfLinjer.TabIndex = 1044;
            this.buValgAfLinjer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buValgAfLinjer.Click += new System.EventHandler(this.buValgAfLinjer_Click);
            // 
            // lLinjerMarkeret
            // 
            this.lLinjerMarkeret.AutoSize = true;
            this.lLinjerMarkeret.BackColor = System.Drawing.Color.Transparent;
            this.lLinjerMarkeret.Location = new System.Drawing.Point(6, 201);
            this.lLinjerMarkeret.Name = "lLinjerMarkeret";
            this.lLinjerMarkeret.Size = new System.Drawing.Size(69, 13);
            this.lLinjerMarkeret.TabIndex = 1046;
            this.lLinjerMarkeret.Text = "linjer er valgt.";
            // 
            // wo_move_line
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(287, 332);
            this.Controls.Add(this.Fill_Panel);
            this.Controls.Add(this._wo_move_line_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._wo_move_line_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._wo_move_line_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._wo_move_line_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "wo_move_line";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flyt linjer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.wo_move_line_Load);
            this.Shown += new System.EventHandler(this.wo_move_line_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wo_move_line_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wo_move_line_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.form_manager)).EndInit();
            this.Fill_Panel.ClientArea.ResumeLayout(false);
            this.Fill_Panel.ClientArea.PerformLayout();
            this.Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbx_to_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_from_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.val_work_order)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager form_manager;
        private Infragistics.Win.Misc.UltraPanel Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _wo_move_line_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _wo_move_line_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _wo_move_line_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _wo_move_line_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton btn_cancel;
        private Infragistics.Win.Misc.UltraButton btn_ok;
        private Infragistics.Win.Misc.UltraLabel lbl_from;
        private Infragistics.Win.Misc.UltraLabel lbl_to;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_to_work_order;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_from_work_order;
        private Infragistics.Win.Misc.UltraValidator val_work_order;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label lLinjerMarkeret;
        private System.Windows.Forms.Label lValgAfLinjer;
        private Infragistics.Win.Misc.UltraButton buValgAfLinjer;
    }
}
