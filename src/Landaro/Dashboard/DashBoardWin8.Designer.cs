namespace Landaro.Dashboard
{
    partial class DashBoardWin8
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashBoardWin8));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lblIN = new Infragistics.Win.Misc.UltraLabel();
            this.lblUser = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLiveTileView1 = new Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnBackToLiveTileView = new Infragistics.Win.Misc.UltraButton();
            this.lblUser1 = new Infragistics.Win.Misc.UltraLabel();
            this.timerGetData = new System.Windows.Forms.Timer(this.components);
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sepToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.lukDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl1.Controls.Add(this.lblIN);
            this.ultraTabPageControl1.Controls.Add(this.lblUser);
            this.ultraTabPageControl1.Controls.Add(this.ultraLiveTileView1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(800, 680);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.Location = new System.Drawing.Point(588, 218);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(200, 100);
            this.ultraPanel3.TabIndex = 11;
            this.ultraPanel3.Visible = false;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Location = new System.Drawing.Point(588, 536);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(200, 100);
            this.ultraPanel1.TabIndex = 10;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Location = new System.Drawing.Point(588, 430);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(200, 100);
            this.ultraPanel2.TabIndex = 9;
            // 
            // lblIN
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.TextVAlignAsString = "Middle";
            this.lblIN.Appearance = appearance1;
            this.lblIN.AutoSize = true;
            this.lblIN.Font = new System.Drawing.Font("Arial", 22F);
            this.lblIN.ImageSize = new System.Drawing.Size(48, 48);
            this.lblIN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIN.Location = new System.Drawing.Point(12, 12);
            this.lblIN.Name = "lblIN";
            this.lblIN.Size = new System.Drawing.Size(349, 48);
            this.lblIN.TabIndex = 7;
            this.lblIN.Text = " Mit LANDARO dashboard";
            this.lblIN.UseAppStyling = false;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextVAlignAsString = "Top";
            this.lblUser.Appearance = appearance2;
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Arial", 10F);
            this.lblUser.ImageSize = new System.Drawing.Size(32, 32);
            this.lblUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser.Location = new System.Drawing.Point(680, 28);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(108, 32);
            this.lblUser.TabIndex = 6;
            this.lblUser.Text = "Brugernavn";
            this.lblUser.UseAppStyling = false;
            this.lblUser.Click += new System.EventHandler(this.lblUser_Click);
            // 
            // ultraLiveTileView1
            // 
            this.ultraLiveTileView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraLiveTileView1.Appearance = appearance3;
            this.ultraLiveTileView1.Location = new System.Drawing.Point(0, 70);
            this.ultraLiveTileView1.Name = "ultraLiveTileView1";
            this.ultraLiveTileView1.ResolutionScale = Infragistics.Win.UltraWinLiveTileView.ResolutionScale.Scale100Percent;
            this.ultraLiveTileView1.Size = new System.Drawing.Size(800, 610);
            this.ultraLiveTileView1.TabIndex = 0;
            this.ultraLiveTileView1.Text = "ultraLiveTileView1";
            this.ultraLiveTileView1.UseAppStyling = false;
            this.ultraLiveTileView1.TileClick += new Infragistics.Win.UltraWinLiveTileView.TileClickHandler(this.ultraLiveTileView1_TileClick);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.btnBackToLiveTileView);
            this.ultraTabPageControl2.Controls.Add(this.lblUser1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(800, 680);
            // 
            // btnBackToLiveTileView
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnBackToLiveTileView.Appearance = appearance4;
            this.btnBackToLiveTileView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance5.BackColor = System.Drawing.Color.Orange;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnBackToLiveTileView.HotTrackAppearance = appearance5;
            this.btnBackToLiveTileView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackToLiveTileView.Location = new System.Drawing.Point(12, 12);
            this.btnBackToLiveTileView.Name = "btnBackToLiveTileView";
            this.btnBackToLiveTileView.ShowFocusRect = false;
            this.btnBackToLiveTileView.ShowOutline = false;
            this.btnBackToLiveTileView.Size = new System.Drawing.Size(32, 32);
            this.btnBackToLiveTileView.TabIndex = 10;
            this.btnBackToLiveTileView.UseAppStyling = false;
            this.btnBackToLiveTileView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnBackToLiveTileView.Click += new System.EventHandler(this.btnBackToLiveTileView_Click);
            // 
            // lblUser1
            // 
            this.lblUser1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.Image = resources.GetObject("appearance6.Image");
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance6.TextVAlignAsString = "Top";
            this.lblUser1.Appearance = appearance6;
            this.lblUser1.AutoSize = true;
            this.lblUser1.Font = new System.Drawing.Font("Arial", 10F);
            this.lblUser1.ImageSize = new System.Drawing.Size(32, 32);
            this.lblUser1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser1.Location = new System.Drawing.Point(680, 28);
            this.lblUser1.Name = "lblUser1";
            this.lblUser1.Size = new System.Drawing.Size(108, 32);
            this.lblUser1.TabIndex = 7;
            this.lblUser1.Text = "Brugernavn";
            this.lblUser1.UseAppStyling = false;
            // 
            // timerGetData
            // 
            this.timerGetData.Interval = 10000;
            this.timerGetData.Tick += new System.EventHandler(this.timerGetData_Tick);
            // 
            // ultraTabControl1
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.ultraTabControl1.Appearance = appearance7;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(800, 680);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(800, 680);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.sepToolStripMenuItem,
            this.lukDashboardToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 54);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.testToolStripMenuItem.Text = "Refresh Dashboard";
            // 
            // sepToolStripMenuItem
            // 
            this.sepToolStripMenuItem.Name = "sepToolStripMenuItem";
            this.sepToolStripMenuItem.Size = new System.Drawing.Size(170, 6);
            // 
            // lukDashboardToolStripMenuItem
            // 
            this.lukDashboardToolStripMenuItem.Name = "lukDashboardToolStripMenuItem";
            this.lukDashboardToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.lukDashboardToolStripMenuItem.Text = "Luk Dashboard";
            // 
            // DashBoardWin8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 680);
            this.ControlBox = false;
            this.Controls.Add(this.ultraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DashBoardWin8";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DashBoard";
            this.Load += new System.EventHandler(this.DashBoardWin8_Load);
            this.Shown += new System.EventHandler(this.DashBoardWin8_Shown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraLiveTileView1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView ultraLiveTileView1;
        private System.Windows.Forms.Timer timerGetData;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel lblUser;
        private Infragistics.Win.Misc.UltraLabel lblIN;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton btnBackToLiveTileView;
        private Infragistics.Win.Misc.UltraLabel lblUser1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator sepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lukDashboardToolStripMenuItem;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
    }
}
