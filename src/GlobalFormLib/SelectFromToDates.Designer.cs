namespace GlobalFormLib
{
    partial class SelectFromToDates
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromToDates_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Top;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpListSlutDate;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpListStartDate;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_02;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_01;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.Misc.UltraLabel lbl_to_date;
        public Infragistics.Win.Misc.UltraLabel lbl_from_date;
        public Infragistics.Win.Misc.UltraLabel lbl_vis;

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
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisFiscalYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastFiscalYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("yesterday");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TastDates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("yesterday");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisFiscalYear");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastFiscalYear");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromToDates));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.SelectFromToDates_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cb_02 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_01 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_vis = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_to_date = new Infragistics.Win.Misc.UltraLabel();
            this.dtpListSlutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_from_date = new Infragistics.Win.Misc.UltraLabel();
            this.dtpListStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._SelectFromToDates_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SelectFromToDates_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromToDates_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListSlutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListStartDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.None;
            ribbonTab1.Caption = "Funktioner";
            ribbonGroup1.Caption = "Valg";
            buttonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            buttonTool8.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool11.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
            this.ultraToolbarsManager1.Ribbon.TabItemAreaDisplayStyle = Infragistics.Win.UltraWinToolbars.TabItemAreaDisplayStyle.AlwaysDisplay;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            buttonTool12.SharedPropsInternal.Caption = "Dette år";
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            buttonTool13.SharedPropsInternal.Caption = "Denne måned";
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            buttonTool14.SharedPropsInternal.Caption = "Sidste måned";
            buttonTool15.SharedPropsInternal.Caption = "Tast dato";
            appearance8.Image = resources.GetObject("appearance8.Image");
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool16.SharedPropsInternal.Caption = "Sidste år";
            appearance9.Image = resources.GetObject("appearance9.Image");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            buttonTool17.SharedPropsInternal.Caption = "Denne uge";
            appearance10.Image = resources.GetObject("appearance10.Image");
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool18.SharedPropsInternal.Caption = "Sidste uge";
            appearance11.Image = resources.GetObject("appearance11.Image");
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            buttonTool19.SharedPropsInternal.Caption = "I dag";
            appearance12.Image = resources.GetObject("appearance12.Image");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            buttonTool20.SharedPropsInternal.Caption = "I går";
            appearance13.Image = resources.GetObject("appearance13.Image");
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            buttonTool21.SharedPropsInternal.Caption = "Dette regnskabsår";
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            buttonTool22.SharedPropsInternal.Caption = "Sidste regnskabsår";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // SelectFromToDates_Fill_Panel
            // 
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.cb_02);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.cb_01);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.lbl_vis);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.lbl_to_date);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.dtpListSlutDate);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.lbl_from_date);
            this.SelectFromToDates_Fill_Panel.ClientArea.Controls.Add(this.dtpListStartDate);
            this.SelectFromToDates_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromToDates_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromToDates_Fill_Panel.Location = new System.Drawing.Point(8, 159);
            this.SelectFromToDates_Fill_Panel.Name = "SelectFromToDates_Fill_Panel";
            this.SelectFromToDates_Fill_Panel.Size = new System.Drawing.Size(592, 235);
            this.SelectFromToDates_Fill_Panel.TabIndex = 0;
            // 
            // buCancel
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(300, 163);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 637;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click_1);
            // 
            // buOk
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(164, 163);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 636;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // cb_02
            // 
            this.cb_02.BackColor = System.Drawing.Color.White;
            this.cb_02.BackColorInternal = System.Drawing.Color.White;
            this.cb_02.Checked = true;
            this.cb_02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_02.Location = new System.Drawing.Point(308, 119);
            this.cb_02.Name = "cb_02";
            this.cb_02.Size = new System.Drawing.Size(146, 20);
            this.cb_02.TabIndex = 40;
            this.cb_02.TabStop = false;
            this.cb_02.Visible = false;
            // 
            // cb_01
            // 
            this.cb_01.BackColor = System.Drawing.Color.White;
            this.cb_01.BackColorInternal = System.Drawing.Color.White;
            this.cb_01.Checked = true;
            this.cb_01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_01.Location = new System.Drawing.Point(138, 119);
            this.cb_01.Name = "cb_01";
            this.cb_01.Size = new System.Drawing.Size(146, 20);
            this.cb_01.TabIndex = 30;
            this.cb_01.TabStop = false;
            this.cb_01.Visible = false;
            // 
            // lbl_vis
            // 
            this.lbl_vis.Location = new System.Drawing.Point(77, 122);
            this.lbl_vis.Name = "lbl_vis";
            this.lbl_vis.Size = new System.Drawing.Size(55, 17);
            this.lbl_vis.TabIndex = 63;
            this.lbl_vis.Text = "Vis:";
            this.lbl_vis.Visible = false;
            // 
            // lbl_to_date
            // 
            this.lbl_to_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_to_date.Location = new System.Drawing.Point(308, 41);
            this.lbl_to_date.Name = "lbl_to_date";
            this.lbl_to_date.Size = new System.Drawing.Size(146, 20);
            this.lbl_to_date.TabIndex = 62;
            this.lbl_to_date.Text = "Tast / Vælg tildato";
            // 
            // dtpListSlutDate
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.dtpListSlutDate.Appearance = appearance3;
            this.dtpListSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpListSlutDate.BackColor = System.Drawing.Color.White;
            this.dtpListSlutDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListSlutDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpListSlutDate.Location = new System.Drawing.Point(308, 67);
            this.dtpListSlutDate.Name = "dtpListSlutDate";
            this.dtpListSlutDate.NullText = "00-00-0000";
            this.dtpListSlutDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement1.Days = 1;
            this.dtpListSlutDate.SpinIncrement = dateTimeIncrement1;
            this.dtpListSlutDate.TabIndex = 20;
            this.dtpListSlutDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.dtpListSlutDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListSlutDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpListSlutDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpListSlutDate.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // lbl_from_date
            // 
            this.lbl_from_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_from_date.Location = new System.Drawing.Point(138, 41);
            this.lbl_from_date.Name = "lbl_from_date";
            this.lbl_from_date.Size = new System.Drawing.Size(146, 20);
            this.lbl_from_date.TabIndex = 60;
            this.lbl_from_date.Text = "Tast / Vælg fradato";
            // 
            // dtpListStartDate
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.dtpListStartDate.Appearance = appearance4;
            this.dtpListStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpListStartDate.BackColor = System.Drawing.Color.White;
            this.dtpListStartDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpListStartDate.Location = new System.Drawing.Point(138, 67);
            this.dtpListStartDate.Name = "dtpListStartDate";
            this.dtpListStartDate.NullText = "00-00-0000";
            this.dtpListStartDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement2.Days = 1;
            this.dtpListStartDate.SpinIncrement = dateTimeIncrement2;
            this.dtpListStartDate.TabIndex = 10;
            this.dtpListStartDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.dtpListStartDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpListStartDate.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpListStartDate.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.dtpListStartDate.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Left
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Name = "_SelectFromToDates_Toolbars_Dock_Area_Left";
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 235);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Right
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(600, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Name = "_SelectFromToDates_Toolbars_Dock_Area_Right";
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 235);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Top
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Name = "_SelectFromToDates_Toolbars_Dock_Area_Top";
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(608, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Bottom
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 394);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Name = "_SelectFromToDates_Toolbars_Dock_Area_Bottom";
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(608, 8);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // SelectFromToDates
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(608, 402);
            this.Controls.Add(this.SelectFromToDates_Fill_Panel);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SelectFromToDates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vælg fra og til dato";
            this.Load += new System.EventHandler(this.SelectFromToDates_Load);
            this.Shown += new System.EventHandler(this.SelectFromToDates_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromToDates_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.SelectFromToDates_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromToDates_Fill_Panel.ClientArea.PerformLayout();
            this.SelectFromToDates_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListSlutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpListStartDate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
