namespace Landaro.Functions
{
    partial class PrintTurnoverPrompt
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintTurnoverPrompt));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.UltraWinToolbars.ButtonTool ThisMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbon1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTDYtoDate = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTLastYear = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTThisMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTLastMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTThisQuater = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuater");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTLastQuater = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuater");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTToday = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_YtoDate = new Infragistics.Win.UltraWinToolbars.ButtonTool("YearToDate");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_ThisMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_LastMonth = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_TastDates = new Infragistics.Win.UltraWinToolbars.ButtonTool("TastDates");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_LastYear = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_ThisWeek = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_LastWeek = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_Dagsdato = new Infragistics.Win.UltraWinToolbars.ButtonTool("Dagsdato");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_tomorrow = new Infragistics.Win.UltraWinToolbars.ButtonTool("tomorrow");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_ThisQuater = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuater");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_LastQuater = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuater");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_Today = new Infragistics.Win.UltraWinToolbars.ButtonTool("today");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonT_Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.DocPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cal_to_period = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cal_from_period = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_group = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._SelectFromToDates_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SelectFromToDates_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.DocPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.DocPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cal_to_period)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_from_period)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // DocPrompt_Fill_Panel
            // 
            // 
            // DocPrompt_Fill_Panel.ClientArea
            // 
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_to_period);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_from_period);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_group);
            this.DocPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.DocPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DocPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DocPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 159);
            this.DocPrompt_Fill_Panel.Name = "DocPrompt_Fill_Panel";
            this.DocPrompt_Fill_Panel.Size = new System.Drawing.Size(431, 231);
            this.DocPrompt_Fill_Panel.TabIndex = 0;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(226, 174);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 637;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buOk.Appearance = appearance2;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(90, 174);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 636;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(211, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel1.TabIndex = 615;
            this.ultraLabel1.Text = "Til Dato";
            // 
            // cal_to_period
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.cal_to_period.Appearance = appearance3;
            this.cal_to_period.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.cal_to_period.BackColor = System.Drawing.Color.White;
            this.cal_to_period.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_to_period.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cal_to_period.Location = new System.Drawing.Point(211, 56);
            this.cal_to_period.Name = "cal_to_period";
            this.cal_to_period.NullText = "00-00-0000";
            this.cal_to_period.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement1.Days = 1;
            this.cal_to_period.SpinIncrement = dateTimeIncrement1;
            this.cal_to_period.TabIndex = 613;
            this.cal_to_period.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cal_to_period.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(41, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel2.TabIndex = 614;
            this.ultraLabel2.Text = "Fra Dato";
            // 
            // cal_from_period
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.cal_from_period.Appearance = appearance4;
            this.cal_from_period.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.cal_from_period.BackColor = System.Drawing.Color.White;
            this.cal_from_period.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_from_period.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cal_from_period.Location = new System.Drawing.Point(41, 56);
            this.cal_from_period.Name = "cal_from_period";
            this.cal_from_period.NullText = "00-00-0000";
            this.cal_from_period.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement2.Days = 1;
            this.cal_from_period.SpinIncrement = dateTimeIncrement2;
            this.cal_from_period.TabIndex = 612;
            this.cal_from_period.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cal_from_period.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // cb_group
            // 
            this.cb_group.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_group.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_group.Location = new System.Drawing.Point(41, 127);
            this.cb_group.Name = "cb_group";
            this.cb_group.Size = new System.Drawing.Size(316, 33);
            this.cb_group.TabIndex = 31;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Top
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Name = "_SelectFromToDates_Toolbars_Dock_Area_Top";
            this._SelectFromToDates_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(447, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ThisMonth});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.Default;
            ribbon1.Caption = "Funktioner";
            ribbonGroup1.Caption = "Valg";
            ButtonTDYtoDate.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTDYtoDate.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastYear.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastYear.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTThisMonth.InstanceProps.IsFirstInGroup = true;
            ButtonTThisMonth.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTThisMonth.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastMonth.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastMonth.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTThisQuater.InstanceProps.IsFirstInGroup = true;
            ButtonTThisQuater.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTThisQuater.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastQuater.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTLastQuater.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTToday.InstanceProps.IsFirstInGroup = true;
            ButtonTToday.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTToday.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTExit.InstanceProps.IsFirstInGroup = true;
            ButtonTExit.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ButtonTExit.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTDYtoDate,
            ButtonTLastYear,
            ButtonTThisMonth,
            ButtonTLastMonth,
            ButtonTThisQuater,
            ButtonTLastQuater,
            ButtonTToday,
            ButtonTExit});
            ribbon1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbon1});
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Visible = false;
            this.ultraToolbarsManager1.Ribbon.TabItemAreaDisplayStyle = Infragistics.Win.UltraWinToolbars.TabItemAreaDisplayStyle.WrapToRow;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            ButtonT_YtoDate.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            ButtonT_YtoDate.SharedPropsInternal.Caption = "Dette år";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            ButtonT_ThisMonth.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            ButtonT_ThisMonth.SharedPropsInternal.Caption = "Denne måned";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            ButtonT_LastMonth.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            ButtonT_LastMonth.SharedPropsInternal.Caption = "Sidste måned";
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            ButtonT_TastDates.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            ButtonT_TastDates.SharedPropsInternal.Caption = "Tast dato";
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            ButtonT_LastYear.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            ButtonT_LastYear.SharedPropsInternal.Caption = "Sidste år";
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            ButtonT_ThisWeek.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            ButtonT_ThisWeek.SharedPropsInternal.Caption = "Denne uge";
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            ButtonT_LastWeek.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            ButtonT_LastWeek.SharedPropsInternal.Caption = "Sidste uge";
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            ButtonT_Dagsdato.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            ButtonT_Dagsdato.SharedPropsInternal.Caption = "Dags dato";
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            ButtonT_tomorrow.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            ButtonT_tomorrow.SharedPropsInternal.Caption = "I morgen";
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            ButtonT_ThisQuater.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            ButtonT_ThisQuater.SharedPropsInternal.Caption = "Dette kvartal";
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            ButtonT_LastQuater.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            ButtonT_LastQuater.SharedPropsInternal.Caption = "Sidste kvartal";
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            ButtonT_Today.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            ButtonT_Today.SharedPropsInternal.Caption = "Dags dato";
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            ButtonT_Exit.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            ButtonT_Exit.SharedPropsInternal.Caption = "Luk";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonT_YtoDate,
            ButtonT_ThisMonth,
            ButtonT_LastMonth,
            ButtonT_TastDates,
            ButtonT_LastYear,
            ButtonT_ThisWeek,
            ButtonT_LastWeek,
            ButtonT_Dagsdato,
            ButtonT_tomorrow,
            ButtonT_ThisQuater,
            ButtonT_LastQuater,
            ButtonT_Today,
            ButtonT_Exit});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Bottom
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 390);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Name = "_SelectFromToDates_Toolbars_Dock_Area_Bottom";
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(447, 8);
            this._SelectFromToDates_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Left
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Name = "_SelectFromToDates_Toolbars_Dock_Area_Left";
            this._SelectFromToDates_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 231);
            this._SelectFromToDates_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SelectFromToDates_Toolbars_Dock_Area_Right
            // 
            this._SelectFromToDates_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromToDates_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(439, 159);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Name = "_SelectFromToDates_Toolbars_Dock_Area_Right";
            this._SelectFromToDates_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 231);
            this._SelectFromToDates_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(41, 101);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel3.TabIndex = 638;
            this.ultraLabel3.Text = "Gruppe:";
            // 
            // PrintTurnoverPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 398);
            this.Controls.Add(this.DocPrompt_Fill_Panel);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SelectFromToDates_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintTurnoverPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DocPrompt";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DocPrompt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintTurnoverPrompt_KeyDown);
            this.DocPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.DocPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.DocPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cal_to_period)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_from_period)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel DocPrompt_Fill_Panel;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_group;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SelectFromToDates_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_to_period;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_from_period;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    }
}
