namespace Landaro.Shared_forms
{
    partial class user_info_landaro_business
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
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroup1 = new Infragistics.Win.UltraWinLiveTileView.TileGroup();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(user_info_landaro_business));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tile_view_user_info = new Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnBackToLiveTileView = new Infragistics.Win.Misc.UltraButton();
            this.lblUser = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.update_landaro_business_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gb_detail_fak = new Infragistics.Win.Misc.UltraGroupBox();
            this.p_middle = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.p_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.l_close = new Infragistics.Win.Misc.UltraLabel();
            this.bu_user_info_close = new Infragistics.Win.Misc.UltraButton();
            this.p_top_link = new Infragistics.Win.Misc.UltraPanel();
            this.l_show_this_screen_next_start = new Infragistics.Win.Misc.UltraLabel();
            this.l_link_homepage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.rb_show_this_screen_next_start = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.l_buttom = new Infragistics.Win.Misc.UltraLabel();
            this.gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.up_top = new Infragistics.Win.Misc.UltraPanel();
            this.l_landaro_overskrift = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._update_landaro_business_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._update_landaro_business_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._update_landaro_business_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tile_view_user_info)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.update_landaro_business_Fill_Panel.ClientArea.SuspendLayout();
            this.update_landaro_business_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).BeginInit();
            this.gb_detail_fak.SuspendLayout();
            this.p_middle.ClientArea.SuspendLayout();
            this.p_middle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.p_buttom.ClientArea.SuspendLayout();
            this.p_buttom.SuspendLayout();
            this.p_top_link.ClientArea.SuspendLayout();
            this.p_top_link.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_show_this_screen_next_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).BeginInit();
            this.gbDebinfoLev.SuspendLayout();
            this.up_top.ClientArea.SuspendLayout();
            this.up_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.tile_view_user_info);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(902, 406);
            // 
            // tile_view_user_info
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.tile_view_user_info.Appearance = appearance1;
            this.tile_view_user_info.CollapseButtonVisibility = Infragistics.Win.UltraWinLiveTileView.ExpandCollapseButtonVisibility.Never;
            this.tile_view_user_info.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.BorderColor = System.Drawing.Color.White;
            this.tile_view_user_info.GroupAppearance.Normal = appearance2;
            tileGroup1.Key = "Gruppe";
            tileGroup1.Text = "Informationer";
            this.tile_view_user_info.Groups.Add(tileGroup1);
            this.tile_view_user_info.Location = new System.Drawing.Point(0, 0);
            this.tile_view_user_info.Name = "tile_view_user_info";
            this.tile_view_user_info.ResolutionScale = Infragistics.Win.UltraWinLiveTileView.ResolutionScale.ScaleBy100Percent;
            this.tile_view_user_info.Size = new System.Drawing.Size(902, 406);
            this.tile_view_user_info.TabIndex = 7;
            this.tile_view_user_info.Text = "ultraLiveTileView1";
            this.tile_view_user_info.UseAppStyling = true;
            this.tile_view_user_info.TileClick += new Infragistics.Win.UltraWinLiveTileView.TileClickHandler(this.tile_view_user_info_TileClick);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.btnBackToLiveTileView);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(902, 406);
            // 
            // btnBackToLiveTileView
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.btnBackToLiveTileView.Appearance = appearance3;
            this.btnBackToLiveTileView.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance4.BackColor = System.Drawing.Color.Orange;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.btnBackToLiveTileView.HotTrackAppearance = appearance4;
            this.btnBackToLiveTileView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBackToLiveTileView.Location = new System.Drawing.Point(12, 12);
            this.btnBackToLiveTileView.Name = "btnBackToLiveTileView";
            this.btnBackToLiveTileView.ShowFocusRect = false;
            this.btnBackToLiveTileView.ShowOutline = false;
            this.btnBackToLiveTileView.Size = new System.Drawing.Size(32, 32);
            this.btnBackToLiveTileView.TabIndex = 10;
            this.btnBackToLiveTileView.UseAppStyling = true;
            this.btnBackToLiveTileView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblUser
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextVAlignAsString = "Top";
            this.lblUser.Appearance = appearance5;
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Arial", 10F);
            this.lblUser.ImageSize = new System.Drawing.Size(32, 32);
            this.lblUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser.Location = new System.Drawing.Point(9, 10);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(108, 32);
            this.lblUser.TabIndex = 6;
            this.lblUser.Text = "Brugernavn";
            this.lblUser.UseAppStyling = true;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            this.ultraFormManager1.FormStyleSettings.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedSizable;
            // 
            // update_landaro_business_Fill_Panel
            // 
            appearance6.BackColor = System.Drawing.Color.Silver;
            this.update_landaro_business_Fill_Panel.Appearance = appearance6;
            // 
            // update_landaro_business_Fill_Panel.ClientArea
            // 
            this.update_landaro_business_Fill_Panel.ClientArea.Controls.Add(this.gb_detail_fak);
            this.update_landaro_business_Fill_Panel.ClientArea.Controls.Add(this.gbDebinfoLev);
            this.update_landaro_business_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.update_landaro_business_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.update_landaro_business_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.update_landaro_business_Fill_Panel.Name = "update_landaro_business_Fill_Panel";
            this.update_landaro_business_Fill_Panel.Size = new System.Drawing.Size(908, 808);
            this.update_landaro_business_Fill_Panel.TabIndex = 0;
            // 
            // gb_detail_fak
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.gb_detail_fak.Appearance = appearance7;
            this.gb_detail_fak.Controls.Add(this.p_middle);
            this.gb_detail_fak.Controls.Add(this.p_buttom);
            this.gb_detail_fak.Controls.Add(this.p_top_link);
            this.gb_detail_fak.Controls.Add(this.l_buttom);
            this.gb_detail_fak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_detail_fak.Location = new System.Drawing.Point(0, 300);
            this.gb_detail_fak.Name = "gb_detail_fak";
            this.gb_detail_fak.Size = new System.Drawing.Size(908, 508);
            this.gb_detail_fak.TabIndex = 572;
            this.gb_detail_fak.UseAppStyling = true;
            // 
            // p_middle
            // 
            // 
            // p_middle.ClientArea
            // 
            this.p_middle.ClientArea.Controls.Add(this.ultraTabControl1);
            this.p_middle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_middle.Location = new System.Drawing.Point(3, 30);
            this.p_middle.Name = "p_middle";
            this.p_middle.Size = new System.Drawing.Size(902, 406);
            this.p_middle.TabIndex = 687;
            // 
            // ultraTabControl1
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance8;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(902, 406);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010AgendaStyle;
            this.ultraTabControl1.TabIndex = 2;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(902, 406);
            // 
            // p_buttom
            // 
            // 
            // p_buttom.ClientArea
            // 
            this.p_buttom.ClientArea.Controls.Add(this.l_close);
            this.p_buttom.ClientArea.Controls.Add(this.bu_user_info_close);
            this.p_buttom.ClientArea.Controls.Add(this.lblUser);
            this.p_buttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p_buttom.Location = new System.Drawing.Point(3, 436);
            this.p_buttom.Name = "p_buttom";
            this.p_buttom.Size = new System.Drawing.Size(902, 52);
            this.p_buttom.TabIndex = 686;
            // 
            // l_close
            // 
            this.l_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.l_close.Appearance = appearance9;
            this.l_close.AutoSize = true;
            this.l_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_close.Location = new System.Drawing.Point(816, 12);
            this.l_close.Name = "l_close";
            this.l_close.Size = new System.Drawing.Size(40, 17);
            this.l_close.TabIndex = 685;
            this.l_close.Text = "Luk >";
            this.l_close.Click += new System.EventHandler(this.bu_user_info_close_Click);
            // 
            // bu_user_info_close
            // 
            this.bu_user_info_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BackColor2 = System.Drawing.Color.Transparent;
            appearance11.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            appearance11.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.bu_user_info_close.Appearance = appearance11;
            this.bu_user_info_close.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.bu_user_info_close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bu_user_info_close.Location = new System.Drawing.Point(861, 12);
            this.bu_user_info_close.Name = "bu_user_info_close";
            this.bu_user_info_close.ShowFocusRect = false;
            this.bu_user_info_close.ShowOutline = false;
            this.bu_user_info_close.Size = new System.Drawing.Size(32, 32);
            this.bu_user_info_close.TabIndex = 514;
            this.bu_user_info_close.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_user_info_close.Click += new System.EventHandler(this.bu_user_info_close_Click);
            // 
            // p_top_link
            // 
            // 
            // p_top_link.ClientArea
            // 
            this.p_top_link.ClientArea.Controls.Add(this.l_show_this_screen_next_start);
            this.p_top_link.ClientArea.Controls.Add(this.l_link_homepage);
            this.p_top_link.ClientArea.Controls.Add(this.rb_show_this_screen_next_start);
            this.p_top_link.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_top_link.Location = new System.Drawing.Point(3, 3);
            this.p_top_link.Name = "p_top_link";
            this.p_top_link.Size = new System.Drawing.Size(902, 27);
            this.p_top_link.TabIndex = 685;
            // 
            // l_show_this_screen_next_start
            // 
            this.l_show_this_screen_next_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            this.l_show_this_screen_next_start.Appearance = appearance12;
            this.l_show_this_screen_next_start.AutoSize = true;
            this.l_show_this_screen_next_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_show_this_screen_next_start.Location = new System.Drawing.Point(521, 3);
            this.l_show_this_screen_next_start.Name = "l_show_this_screen_next_start";
            this.l_show_this_screen_next_start.Size = new System.Drawing.Size(289, 17);
            this.l_show_this_screen_next_start.TabIndex = 684;
            this.l_show_this_screen_next_start.Text = "Vis dette skærmbillede ved næste start af Landaro";
            // 
            // l_link_homepage
            // 
            appearance13.ForeColor = System.Drawing.Color.White;
            this.l_link_homepage.ActiveLinkAppearance = appearance13;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.l_link_homepage.Appearance = appearance14;
            this.l_link_homepage.AutoSize = true;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.l_link_homepage.HotTrackLinkAppearance = appearance15;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.l_link_homepage.LinkAppearance = appearance16;
            this.l_link_homepage.Location = new System.Drawing.Point(9, 7);
            this.l_link_homepage.Name = "l_link_homepage";
            this.l_link_homepage.Size = new System.Drawing.Size(202, 17);
            this.l_link_homepage.TabIndex = 515;
            this.l_link_homepage.TabStop = true;
            this.l_link_homepage.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
            this.l_link_homepage.Value = "<span style=\"color:White; font-size:10pt;\"><a title=" + "\"Se vores hjemmeside\"" + " href=" + "\"https://erp.landaro.example/\"" + ">Link til vores hjemmeside - tryk her</a></span>";
            appearance17.ForeColor = System.Drawing.Color.White;
            this.l_link_homepage.VisitedLinkAppearance = appearance17;
            // 
            // rb_show_this_screen_next_start
            // 
            this.rb_show_this_screen_next_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.rb_show_this_screen_next_start.Appearance = appearance18;
            this.rb_show_this_screen_next_start.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rb_show_this_screen_next_start.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Ja";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Nej";
            this.rb_show_this_screen_next_start.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rb_show_this_screen_next_start.Location = new System.Drawing.Point(816, 5);
            this.rb_show_this_screen_next_start.Name = "rb_show_this_screen_next_start";
            this.rb_show_this_screen_next_start.Size = new System.Drawing.Size(77, 15);
            this.rb_show_this_screen_next_start.TabIndex = 683;
            this.rb_show_this_screen_next_start.Text = "Ja";
            // 
            // l_buttom
            // 
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance19.TextHAlignAsString = "Center";
            appearance19.TextVAlignAsString = "Middle";
            this.l_buttom.Appearance = appearance19;
            this.l_buttom.AutoSize = true;
            this.l_buttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l_buttom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_buttom.Location = new System.Drawing.Point(3, 488);
            this.l_buttom.Name = "l_buttom";
            this.l_buttom.Size = new System.Drawing.Size(902, 17);
            this.l_buttom.TabIndex = 514;
            this.l_buttom.Text = "Landaro Software ApS | Eksempelvej 1 | 0000 Eksempelby | Tlf. 0000 0000 | info@landaro.example";
            // 
            // gbDebinfoLev
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.gbDebinfoLev.Appearance = appearance20;
            this.gbDebinfoLev.Controls.Add(this.ultraPictureBox1);
            this.gbDebinfoLev.Controls.Add(this.up_top);
            this.gbDebinfoLev.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDebinfoLev.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbDebinfoLev.Size = new System.Drawing.Size(908, 300);
            this.gbDebinfoLev.TabIndex = 567;
            this.gbDebinfoLev.UseAppStyling = true;
            // 
            // ultraPictureBox1
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox1.Appearance = appearance21;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(3, 75);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(902, 208);
            this.ultraPictureBox1.TabIndex = 514;
            // 
            // up_top
            // 
            this.up_top.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // up_top.ClientArea
            // 
            this.up_top.ClientArea.Controls.Add(this.l_landaro_overskrift);
            this.up_top.ClientArea.Controls.Add(this.ultraPictureBox2);
            this.up_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.up_top.Location = new System.Drawing.Point(3, 3);
            this.up_top.Name = "up_top";
            this.up_top.Size = new System.Drawing.Size(902, 72);
            this.up_top.TabIndex = 515;
            // 
            // l_landaro_overskrift
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance22.TextHAlignAsString = "Center";
            appearance22.TextVAlignAsString = "Middle";
            this.l_landaro_overskrift.Appearance = appearance22;
            this.l_landaro_overskrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_landaro_overskrift.Font = new System.Drawing.Font("Arial Black", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_landaro_overskrift.Location = new System.Drawing.Point(74, 0);
            this.l_landaro_overskrift.Name = "l_landaro_overskrift";
            this.l_landaro_overskrift.Size = new System.Drawing.Size(828, 72);
            this.l_landaro_overskrift.TabIndex = 515;
            this.l_landaro_overskrift.Text = "LANDARO - Business+";
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(74, 72);
            this.ultraPictureBox2.TabIndex = 515;
            this.ultraPictureBox2.UseAppStyling = true;
            // 
            // _update_landaro_business_UltraFormManager_Dock_Area_Left
            // 
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.Name = "_update_landaro_business_UltraFormManager_Dock_Area_Left";
            this._update_landaro_business_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(0, 808);
            // 
            // _update_landaro_business_UltraFormManager_Dock_Area_Right
            // 
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(908, 0);
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.Name = "_update_landaro_business_UltraFormManager_Dock_Area_Right";
            this._update_landaro_business_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(0, 808);
            // 
            // _update_landaro_business_UltraFormManager_Dock_Area_Top
            // 
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.Name = "_update_landaro_business_UltraFormManager_Dock_Area_Top";
            this._update_landaro_business_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(908, 0);
            // 
            // _update_landaro_business_UltraFormManager_Dock_Area_Bottom
            // 
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 808);
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.Name = "_update_landaro_business_UltraFormManager_Dock_Area_Bottom";
            this._update_landaro_business_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(908, 0);
            // 
            // user_info_landaro_business
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 808);
            this.ControlBox = false;
            this.Controls.Add(this.update_landaro_business_Fill_Panel);
            this.Controls.Add(this._update_landaro_business_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._update_landaro_business_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._update_landaro_business_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._update_landaro_business_UltraFormManager_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "user_info_landaro_business";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Min Landaro Business+ ";
            this.Load += new System.EventHandler(this.user_info_landaro_business_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tile_view_user_info)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.update_landaro_business_Fill_Panel.ClientArea.ResumeLayout(false);
            this.update_landaro_business_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).EndInit();
            this.gb_detail_fak.ResumeLayout(false);
            this.gb_detail_fak.PerformLayout();
            this.p_middle.ClientArea.ResumeLayout(false);
            this.p_middle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.p_buttom.ClientArea.ResumeLayout(false);
            this.p_buttom.ClientArea.PerformLayout();
            this.p_buttom.ResumeLayout(false);
            this.p_top_link.ClientArea.ResumeLayout(false);
            this.p_top_link.ClientArea.PerformLayout();
            this.p_top_link.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rb_show_this_screen_next_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.up_top.ClientArea.ResumeLayout(false);
            this.up_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinLiveTileView.UltraLiveTileView tile_view_user_info;
        private Infragistics.Win.UltraWinLiveTileView.TileGroup _tileGroup;
        private int _grpCount;
        private Infragistics.Win.UltraWinLiveTileView.LiveTileView _tileView;

        private Infragistics.Win.UltraWinLiveTileView.LiveTile _mediumTile;
        private Infragistics.Win.UltraWinLiveTileView.LiveTile _wideTile;
        private Infragistics.Win.UltraWinLiveTileView.LiveTile _largeTile;

        private System.Collections.Generic.List<Infragistics.Win.UltraWinLiveTileView.LiveTile> _selectedTiles;

        private System.Windows.Threading.DispatcherTimer _timer;
        private System.Collections.Generic.List<System.Drawing.Image> _imagesForPictureBox;
        private System.Windows.Forms.PictureBox _pictureBox;
        
        private bool _photoSwitch = true;
        private int _dayOfWeek = -1;
        private int _nextPicture;

        private System.Drawing.Image _image;

        #region Constants
        private const string ImagePath = "..\\..\\..\\Images\\";
        private const string ImageExt = ".png";

        private const string SmallImageName01 = "Small_Tile_01_";
        private const string SmallImageName02 = "Small_Tile_02_";
        private const string MediumImageName = "Medium_Tile_01_";
        private const string WideImageName = "Wide_Tile_01_";
        private const string LargeImageName = "Large_Tile_01_";

        private const string Picture1LargeCollection = "Picture1-Large-558";
        private const string Picture2LargeCollection = "Picture2-Large-558";
        private const string Picture3LargeCollection = "Picture3-Large-558";
        private const string Picture4LargeCollection = "Picture4-Large-558";

        private const string Picture1WideCollection = "nyc1-Large-558";
        private const string Picture2WideCollection = "nyc2-Large-558";
        private const string Picture3WideCollection = "nyc3-Large-558";
        private const string Picture4WideCollection = "nyc4-Large-558";
        private const string Picture5WideCollection = "nyc5-Large-558";

        private const string WeatherPicture = "Weather_notext_";

        private const string Size32X32 = "32x32";
        private const string Size40X40 = "40x40";
        private const string Size56X56 = "56x56";
        private const string Size72X72 = "72x72";

        private const string Size60X60 = "60x60";
        private const string Size75X75 = "75x75";
        private const string Size105X105 = "105x105";
        private const string Size135X135 = "135x135";

        private const string Size120X120 = "120x120";
        private const string Size150X150 = "150x150";
        private const string Size210X210 = "210x210";
        private const string Size270X270 = "270x270";

        private const string Size248X248 = "248x248";
        private const string Size310X310 = "310x310";
        private const string Size434X434 = "434x434";
        private const string Size558X558 = "558x558";

        private const string Size248X120 = "248x120";
        private const string Size310X150 = "310x150";
        private const string Size434X210 = "434x210";
        private const string Size558X270 = "558x270";

        #endregion

        private System.Drawing.Image _image_landaro_logo;
        private System.Drawing.Image _image_landaro_dealer_logo;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel update_landaro_business_Fill_Panel;
        private Landaro.Functions.DealerInfo get_dealer_info;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _update_landaro_business_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _update_landaro_business_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _update_landaro_business_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _update_landaro_business_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfoLev;
        private Infragistics.Win.Misc.UltraPanel up_top;
        private Infragistics.Win.Misc.UltraGroupBox gb_detail_fak;
        private Infragistics.Win.Misc.UltraLabel l_buttom;
        private Infragistics.Win.Misc.UltraLabel l_landaro_overskrift;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel l_link_homepage;
        private Infragistics.Win.Misc.UltraLabel l_show_this_screen_next_start;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rb_show_this_screen_next_start;
        private Infragistics.Win.Misc.UltraPanel p_top_link;
        private Infragistics.Win.Misc.UltraPanel p_middle;
        private Infragistics.Win.Misc.UltraPanel p_buttom;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraLabel lblUser;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton btnBackToLiveTileView;
        private Infragistics.Win.Misc.UltraButton bu_user_info_close;
        private Infragistics.Win.Misc.UltraLabel l_close;


       
    }
}
