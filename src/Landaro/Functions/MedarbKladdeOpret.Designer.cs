namespace Landaro.Functions
{
    partial class MedarbKladdeOpret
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedarbKladdeOpret));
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridMedarbKladde = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbMedarbKladde = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbShowBooked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.buAabenKasse = new System.Windows.Forms.Button();
            this.tbLockedBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMedarbejder = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label5 = new System.Windows.Forms.Label();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.MedarbKladdeOpret_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcMedarbKladde = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbKladde)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMedarbKladde)).BeginInit();
            this.gbMedarbKladde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBooked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLockedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.MedarbKladdeOpret_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMedarbKladde)).BeginInit();
            this.tcMedarbKladde.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridMedarbKladde);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(442, 375);
            // 
            // gridMedarbKladde
            // 
            this.gridMedarbKladde.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridMedarbKladde.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMedarbKladde.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridMedarbKladde.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMedarbKladde.DisplayLayout.GroupByBox.Hidden = true;
            this.gridMedarbKladde.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMedarbKladde.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridMedarbKladde.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridMedarbKladde.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMedarbKladde.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMedarbKladde.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridMedarbKladde.DisplayLayout.Override.CellPadding = 0;
            this.gridMedarbKladde.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridMedarbKladde.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridMedarbKladde.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridMedarbKladde.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridMedarbKladde.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMedarbKladde.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridMedarbKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMedarbKladde.Location = new System.Drawing.Point(0, 0);
            this.gridMedarbKladde.Name = "gridMedarbKladde";
            this.gridMedarbKladde.Size = new System.Drawing.Size(442, 375);
            this.gridMedarbKladde.TabIndex = 1;
            this.gridMedarbKladde.Text = "ultraGrid1";
            this.gridMedarbKladde.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridMedarbKladde_InitializeLayout);
            this.gridMedarbKladde.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridMedarbKladde_DoubleClickRow);
            this.gridMedarbKladde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMedarbKladde_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbMedarbKladde);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(442, 375);
            // 
            // gbMedarbKladde
            // 
            this.gbMedarbKladde.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbMedarbKladde.Controls.Add(this.cbShowBooked);
            this.gbMedarbKladde.Controls.Add(this.buAabenKasse);
            this.gbMedarbKladde.Controls.Add(this.tbLockedBy);
            this.gbMedarbKladde.Controls.Add(this.rbIsActive);
            this.gbMedarbKladde.Controls.Add(this.label3);
            this.gbMedarbKladde.Controls.Add(this.cbMedarbejder);
            this.gbMedarbKladde.Controls.Add(this.label5);
            this.gbMedarbKladde.Controls.Add(this.tbId);
            this.gbMedarbKladde.Controls.Add(this.tbText);
            this.gbMedarbKladde.Controls.Add(this.label8);
            this.gbMedarbKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbMedarbKladde.HeaderAppearance = appearance1;
            this.gbMedarbKladde.Location = new System.Drawing.Point(0, 0);
            this.gbMedarbKladde.Name = "gbMedarbKladde";
            this.gbMedarbKladde.Size = new System.Drawing.Size(442, 375);
            this.gbMedarbKladde.TabIndex = 558;
            this.gbMedarbKladde.Text = "Medarbejderkladder";
            // 
            // cbShowBooked
            // 
            this.cbShowBooked.Enabled = false;
            this.cbShowBooked.Location = new System.Drawing.Point(90, 105);
            this.cbShowBooked.Name = "cbShowBooked";
            this.cbShowBooked.Size = new System.Drawing.Size(182, 20);
            this.cbShowBooked.TabIndex = 654;
            this.cbShowBooked.Text = "Vis bogførte linjer ved opstart";
            // 
            // buAabenKasse
            // 
            this.buAabenKasse.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buAabenKasse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buAabenKasse.BackgroundImage")));
            this.buAabenKasse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buAabenKasse.Enabled = false;
            this.buAabenKasse.FlatAppearance.BorderSize = 0;
            this.buAabenKasse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buAabenKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buAabenKasse.Location = new System.Drawing.Point(218, 140);
            this.buAabenKasse.Name = "buAabenKasse";
            this.buAabenKasse.Size = new System.Drawing.Size(90, 49);
            this.buAabenKasse.TabIndex = 653;
            this.buAabenKasse.TabStop = false;
            this.buAabenKasse.Text = "Åben kladde";
            this.buAabenKasse.UseVisualStyleBackColor = false;
            this.buAabenKasse.Click += new System.EventHandler(this.buAabenKasse_Click);
            // 
            // tbLockedBy
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Center";
            this.tbLockedBy.Appearance = appearance2;
            this.tbLockedBy.BackColor = System.Drawing.Color.White;
            this.tbLockedBy.Location = new System.Drawing.Point(90, 155);
            this.tbLockedBy.Name = "tbLockedBy";
            this.tbLockedBy.ReadOnly = true;
            this.tbLockedBy.Size = new System.Drawing.Size(122, 21);
            this.tbLockedBy.TabIndex = 631;
            // 
            // rbIsActive
            // 
            this.rbIsActive.Enabled = false;
            this.rbIsActive.Location = new System.Drawing.Point(15, 155);
            this.rbIsActive.Name = "rbIsActive";
            this.rbIsActive.Size = new System.Drawing.Size(57, 20);
            this.rbIsActive.TabIndex = 630;
            this.rbIsActive.Text = "I brug";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 627;
            this.label3.Text = "Medarbejder";
            // 
            // cbMedarbejder
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.cbMedarbejder.Appearance = appearance3;
            this.cbMedarbejder.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbMedarbejder.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedarbejder.DisplayLayout.Appearance = appearance4;
            this.cbMedarbejder.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedarbejder.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejder.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.cbMedarbejder.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedarbejder.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.cbMedarbejder.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedarbejder.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedarbejder.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedarbejder.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.cbMedarbejder.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedarbejder.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedarbejder.DisplayLayout.Override.CellAppearance = appearance11;
            this.cbMedarbejder.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedarbejder.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedarbejder.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.cbMedarbejder.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.cbMedarbejder.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedarbejder.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.cbMedarbejder.DisplayLayout.Override.RowAppearance = appearance14;
            this.cbMedarbejder.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedarbejder.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.cbMedarbejder.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMedarbejder.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMedarbejder.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMedarbejder.Enabled = false;
            this.cbMedarbejder.Location = new System.Drawing.Point(90, 77);
            this.cbMedarbejder.Name = "cbMedarbejder";
            this.cbMedarbejder.ReadOnly = true;
            this.cbMedarbejder.Size = new System.Drawing.Size(218, 22);
            this.cbMedarbejder.TabIndex = 25;
            this.cbMedarbejder.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedarbejder_InitializeLayout);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Id";
            // 
            // tbId
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance16.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance16.TextHAlignAsString = "Right";
            this.tbId.Appearance = appearance16;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(90, 23);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(89, 21);
            this.tbId.TabIndex = 500;
            // 
            // tbText
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.Black;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbText.Appearance = appearance17;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(90, 50);
            this.tbText.MaxLength = 50;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(218, 21);
            this.tbText.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Kladdenavn";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(462, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 456);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(462, 8);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Left
            // 
            this._AbbTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbTypes_Toolbars_Dock_Area_Left.Name = "_AbbTypes_Toolbars_Dock_Area_Left";
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 401);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(454, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 401);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // MedarbKladdeOpret_Fill_Panel
            // 
            this.MedarbKladdeOpret_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MedarbKladdeOpret_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MedarbKladdeOpret_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.MedarbKladdeOpret_Fill_Panel.Name = "MedarbKladdeOpret_Fill_Panel";
            this.MedarbKladdeOpret_Fill_Panel.Size = new System.Drawing.Size(446, 401);
            this.MedarbKladdeOpret_Fill_Panel.TabIndex = 8;
            // 
            // tcMedarbKladde
            // 
            this.tcMedarbKladde.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcMedarbKladde.Controls.Add(this.ultraTabPageControl1);
            this.tcMedarbKladde.Controls.Add(this.ultraTabPageControl2);
            this.tcMedarbKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMedarbKladde.Location = new System.Drawing.Point(8, 55);
            this.tcMedarbKladde.Margin = new System.Windows.Forms.Padding(4);
            this.tcMedarbKladde.Name = "tcMedarbKladde";
            this.tcMedarbKladde.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMedarbKladde.Size = new System.Drawing.Size(446, 401);
            this.tcMedarbKladde.TabIndex = 18;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcMedarbKladde.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(442, 375);
            // 
            // MedarbKladdeOpret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 464);
            this.Controls.Add(this.tcMedarbKladde);
            this.Controls.Add(this.MedarbKladdeOpret_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.Name = "MedarbKladdeOpret";
            this.Text = "MedarbKladdeOpret";
            this.Load += new System.EventHandler(this.MedarbKladdeOpret_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MedarbKladdeOpret_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbKladde)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbMedarbKladde)).EndInit();
            this.gbMedarbKladde.ResumeLayout(false);
            this.gbMedarbKladde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBooked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLockedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.MedarbKladdeOpret_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcMedarbKladde)).EndInit();
            this.tcMedarbKladde.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel MedarbKladdeOpret_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMedarbKladde;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMedarbKladde;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbMedarbKladde;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor rbIsActive;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbMedarbejder;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbText;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLockedBy;
        private System.Windows.Forms.Button buAabenKasse;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowBooked;
    }
}
