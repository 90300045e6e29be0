namespace Landaro.Shared_forms
{
    partial class LicenseAboInfo
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseAboInfo));
            this.LicenseAboInfo_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.PnlLicensGroups = new Infragistics.Win.Misc.UltraPanel();
            this.panelTopLicensHolder = new Infragistics.Win.Misc.UltraPanel();
            this.gbLicensStamData = new Infragistics.Win.Misc.UltraGroupBox();
            this.lCopyRight = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tbLicensMaxAcounts = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensMaxUsers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensUsers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLicensOutDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSerieNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLicenseHolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._LicenseAboInfo_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LicenseAboInfo_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LicenseAboInfo_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LicenseAboInfo_Fill_Panel.ClientArea.SuspendLayout();
            this.LicenseAboInfo_Fill_Panel.SuspendLayout();
            this.PnlLicensGroups.SuspendLayout();
            this.panelTopLicensHolder.ClientArea.SuspendLayout();
            this.panelTopLicensHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).BeginInit();
            this.gbLicensStamData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensOutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSerieNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicenseHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // LicenseAboInfo_Fill_Panel
            // 
            this.LicenseAboInfo_Fill_Panel.ClientArea.Controls.Add(this.PnlLicensGroups);
            this.LicenseAboInfo_Fill_Panel.ClientArea.Controls.Add(this.panelTopLicensHolder);
            this.LicenseAboInfo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LicenseAboInfo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LicenseAboInfo_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LicenseAboInfo_Fill_Panel.Name = "LicenseAboInfo_Fill_Panel";
            this.LicenseAboInfo_Fill_Panel.Size = new System.Drawing.Size(634, 537);
            this.LicenseAboInfo_Fill_Panel.TabIndex = 0;
            // 
            // PnlLicensGroups
            // 
            this.PnlLicensGroups.AutoScroll = true;
            this.PnlLicensGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlLicensGroups.Location = new System.Drawing.Point(0, 130);
            this.PnlLicensGroups.Name = "PnlLicensGroups";
            this.PnlLicensGroups.Size = new System.Drawing.Size(634, 407);
            this.PnlLicensGroups.TabIndex = 3;
            // 
            // panelTopLicensHolder
            // 
            this.panelTopLicensHolder.ClientArea.Controls.Add(this.gbLicensStamData);
            this.panelTopLicensHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLicensHolder.Location = new System.Drawing.Point(0, 0);
            this.panelTopLicensHolder.Name = "panelTopLicensHolder";
            this.panelTopLicensHolder.Size = new System.Drawing.Size(634, 130);
            this.panelTopLicensHolder.TabIndex = 0;
            // 
            // gbLicensStamData
            // 
            this.gbLicensStamData.Controls.Add(this.lCopyRight);
            this.gbLicensStamData.Controls.Add(this.linkLabel1);
            this.gbLicensStamData.Controls.Add(this.tbLicensMaxAcounts);
            this.gbLicensStamData.Controls.Add(this.tbLicensMaxUsers);
            this.gbLicensStamData.Controls.Add(this.tbLicensUsers);
            this.gbLicensStamData.Controls.Add(this.tbLicensOutDate);
            this.gbLicensStamData.Controls.Add(this.tbSerieNumber);
            this.gbLicensStamData.Controls.Add(this.label13);
            this.gbLicensStamData.Controls.Add(this.label12);
            this.gbLicensStamData.Controls.Add(this.label11);
            this.gbLicensStamData.Controls.Add(this.label10);
            this.gbLicensStamData.Controls.Add(this.label9);
            this.gbLicensStamData.Controls.Add(this.label7);
            this.gbLicensStamData.Controls.Add(this.tbLicenseHolder);
            this.gbLicensStamData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLicensStamData.Location = new System.Drawing.Point(0, 0);
            this.gbLicensStamData.Name = "gbLicensStamData";
            this.gbLicensStamData.Size = new System.Drawing.Size(634, 130);
            this.gbLicensStamData.TabIndex = 558;
            this.gbLicensStamData.Text = "Licens";
            // 
            // lCopyRight
            // 
            this.lCopyRight.AutoSize = true;
            this.lCopyRight.ForeColor = System.Drawing.Color.Red;
            this.lCopyRight.Location = new System.Drawing.Point(91, 28);
            this.lCopyRight.Name = "lCopyRight";
            this.lCopyRight.Size = new System.Drawing.Size(35, 13);
            this.lCopyRight.TabIndex = 49;
            this.lCopyRight.Text = "label6";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(481, 25);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 13);
            this.linkLabel1.TabIndex = 48;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tbLicensMaxAcounts
            // 
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Center";
            this.tbLicensMaxAcounts.Appearance = appearance1;
            this.tbLicensMaxAcounts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensMaxAcounts.Enabled = false;
            this.tbLicensMaxAcounts.HideSelection = false;
            this.tbLicensMaxAcounts.Location = new System.Drawing.Point(484, 96);
            this.tbLicensMaxAcounts.Name = "tbLicensMaxAcounts";
            this.tbLicensMaxAcounts.ReadOnly = true;
            this.tbLicensMaxAcounts.Size = new System.Drawing.Size(134, 17);
            this.tbLicensMaxAcounts.TabIndex = 47;
            this.tbLicensMaxAcounts.TabStop = false;
            // 
            // tbLicensMaxUsers
            // 
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Center";
            this.tbLicensMaxUsers.Appearance = appearance2;
            this.tbLicensMaxUsers.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensMaxUsers.Enabled = false;
            this.tbLicensMaxUsers.HideSelection = false;
            this.tbLicensMaxUsers.Location = new System.Drawing.Point(484, 50);
            this.tbLicensMaxUsers.Name = "tbLicensMaxUsers";
            this.tbLicensMaxUsers.ReadOnly = true;
            this.tbLicensMaxUsers.Size = new System.Drawing.Size(134, 17);
            this.tbLicensMaxUsers.TabIndex = 46;
            this.tbLicensMaxUsers.TabStop = false;
            // 
            // tbLicensUsers
            // 
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Center";
            this.tbLicensUsers.Appearance = appearance3;
            this.tbLicensUsers.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensUsers.Enabled = false;
            this.tbLicensUsers.HideSelection = false;
            this.tbLicensUsers.Location = new System.Drawing.Point(484, 73);
            this.tbLicensUsers.Name = "tbLicensUsers";
            this.tbLicensUsers.ReadOnly = true;
            this.tbLicensUsers.Size = new System.Drawing.Size(134, 17);
            this.tbLicensUsers.TabIndex = 45;
            this.tbLicensUsers.TabStop = false;
            // 
            // tbLicensOutDate
            // 
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Center";
            this.tbLicensOutDate.Appearance = appearance4;
            this.tbLicensOutDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicensOutDate.Enabled = false;
            this.tbLicensOutDate.HideSelection = false;
            this.tbLicensOutDate.Location = new System.Drawing.Point(94, 96);
            this.tbLicensOutDate.Name = "tbLicensOutDate";
            this.tbLicensOutDate.ReadOnly = true;
            this.tbLicensOutDate.Size = new System.Drawing.Size(254, 17);
            this.tbLicensOutDate.TabIndex = 44;
            this.tbLicensOutDate.TabStop = false;
            // 
            // tbSerieNumber
            // 
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbSerieNumber.Appearance = appearance5;
            this.tbSerieNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbSerieNumber.HideSelection = false;
            this.tbSerieNumber.Location = new System.Drawing.Point(94, 73);
            this.tbSerieNumber.Name = "tbSerieNumber";
            this.tbSerieNumber.ReadOnly = true;
            this.tbSerieNumber.Size = new System.Drawing.Size(254, 17);
            this.tbSerieNumber.TabIndex = 43;
            this.tbSerieNumber.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 13);
            this.label13.TabIndex = 42;
            this.label13.Text = "Licens tjek:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(368, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "Aktive bruger(e):";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(368, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Maximale regnskaber:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(368, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 39;
            this.label10.Text = "Samtidige bruger(e):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "Licenshaver:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Serienummer:";
            // 
            // tbLicenseHolder
            // 
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLicenseHolder.Appearance = appearance6;
            this.tbLicenseHolder.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLicenseHolder.HideSelection = false;
            this.tbLicenseHolder.Location = new System.Drawing.Point(94, 50);
            this.tbLicenseHolder.Name = "tbLicenseHolder";
            this.tbLicenseHolder.ReadOnly = true;
            this.tbLicenseHolder.Size = new System.Drawing.Size(254, 17);
            this.tbLicenseHolder.TabIndex = 36;
            this.tbLicenseHolder.TabStop = false;
            // 
            // _LicenseAboInfo_Toolbars_Dock_Area_Left
            // 
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.Name = "_LicenseAboInfo_Toolbars_Dock_Area_Left";
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 537);
            this._LicenseAboInfo_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _LicenseAboInfo_Toolbars_Dock_Area_Right
            // 
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(642, 55);
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.Name = "_LicenseAboInfo_Toolbars_Dock_Area_Right";
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 537);
            this._LicenseAboInfo_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LicenseAboInfo_Toolbars_Dock_Area_Top
            // 
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.Name = "_LicenseAboInfo_Toolbars_Dock_Area_Top";
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(650, 55);
            this._LicenseAboInfo_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LicenseAboInfo_Toolbars_Dock_Area_Bottom
            // 
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 592);
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.Name = "_LicenseAboInfo_Toolbars_Dock_Area_Bottom";
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(650, 8);
            this._LicenseAboInfo_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LicenseAboInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 600);
            this.Controls.Add(this.LicenseAboInfo_Fill_Panel);
            this.Controls.Add(this._LicenseAboInfo_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LicenseAboInfo_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LicenseAboInfo_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LicenseAboInfo_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseAboInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licens informationer";
            this.Load += new System.EventHandler(this.LicenseAboInfo_Load);
            this.Shown += new System.EventHandler(this.LicenseAboInfo_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LicenseAboInfo_KeyDown);
            this.LicenseAboInfo_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LicenseAboInfo_Fill_Panel.ResumeLayout(false);
            this.PnlLicensGroups.ResumeLayout(false);
            this.panelTopLicensHolder.ClientArea.ResumeLayout(false);
            this.panelTopLicensHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbLicensStamData)).EndInit();
            this.gbLicensStamData.ResumeLayout(false);
            this.gbLicensStamData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensMaxUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicensOutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSerieNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLicenseHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LicenseAboInfo_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicenseAboInfo_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicenseAboInfo_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicenseAboInfo_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LicenseAboInfo_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel panelTopLicensHolder;
        private Infragistics.Win.Misc.UltraGroupBox gbLicensStamData;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicenseHolder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSerieNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensMaxAcounts;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensMaxUsers;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensUsers;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLicensOutDate;
        private System.Windows.Forms.Label lCopyRight;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.Misc.UltraPanel PnlLicensGroups;
    }
}
