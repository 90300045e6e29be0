namespace Landaro.ImportDef.Forms
{
    partial class ImportInventoryJournal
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportInventoryJournal));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Henter filer fra ftp.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.GbSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxAutoOppositeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_inven_jour_entries_line_action = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.BtnSyncFtp = new Infragistics.Win.Misc.UltraButton();
            this.BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnCreateJournal = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnShowJournal = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.CbJournals = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.CbImportProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.ImportInventoryJournal_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert();
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSettings)).BeginInit();
            this.GbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoOppositeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImportProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.ImportInventoryJournal_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportInventoryJournal_Fill_Panel.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridFileList
            // 
            this.GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileList.DisplayLayout.Override.CellPadding = 0;
            this.GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileList.DisplayLayout.UseFixedHeaders = true;
            this.GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileList.Location = new System.Drawing.Point(0, 153);
            this.GridFileList.Name = "GridFileList";
            this.GridFileList.Size = new System.Drawing.Size(1298, 471);
            this.GridFileList.TabIndex = 644;
            this.GridFileList.Text = "ultraGrid2";
            // 
            // GbSettings
            // 
            this.GbSettings.Controls.Add(this.CbxAutoOppositeSign);
            this.GbSettings.Controls.Add(this.cb_inven_jour_entries_line_action);
            this.GbSettings.Controls.Add(this.cb_inven_locations);
            this.GbSettings.Controls.Add(this.BtnSyncFtp);
            this.GbSettings.Controls.Add(this.BtnLocateFile);
            this.GbSettings.Controls.Add(this.BtnCreateJournal);
            this.GbSettings.Controls.Add(this.pictureBox1);
            this.GbSettings.Controls.Add(this.BtnShowJournal);
            this.GbSettings.Controls.Add(this.ultraPanel1);
            this.GbSettings.Controls.Add(this.BtnShowFile);
            this.GbSettings.Controls.Add(this.ultraPanel4);
            this.GbSettings.Controls.Add(this.pictureBox9);
            this.GbSettings.Controls.Add(this.ultraPanel3);
            this.GbSettings.Controls.Add(this.pictureBox6);
            this.GbSettings.Controls.Add(this.CbJournals);
            this.GbSettings.Controls.Add(this.label4);
            this.GbSettings.Controls.Add(this.CbImportProfile);
            this.GbSettings.Controls.Add(this.ultraLabel1);
            this.GbSettings.Controls.Add(this.tbFileName);
            this.GbSettings.Controls.Add(this.label5);
            this.GbSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.GbSettings.Location = new System.Drawing.Point(0, 0);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(1298, 153);
            this.GbSettings.TabIndex = 559;
            this.GbSettings.Text = "Lagerkladde Import";
            // 
            // CbxAutoOppositeSign
            // 
            this.CbxAutoOppositeSign.AutoSize = true;
            this.CbxAutoOppositeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAutoOppositeSign.Location = new System.Drawing.Point(37, 116);
            this.CbxAutoOppositeSign.Name = "CbxAutoOppositeSign";
            this.CbxAutoOppositeSign.Size = new System.Drawing.Size(159, 17);
            this.CbxAutoOppositeSign.TabIndex = 1033;
            this.CbxAutoOppositeSign.Text = "Sæt antal til modsat fortegn";
            // 
            // cb_inven_jour_entries_line_action
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Center";
            this.cb_inven_jour_entries_line_action.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Appearance = appearance2;
            this.cb_inven_jour_entries_line_action.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_jour_entries_line_action.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowAppearance = appearance12;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_jour_entries_line_action.LimitToList = true;
            this.cb_inven_jour_entries_line_action.Location = new System.Drawing.Point(817, 61);
            this.cb_inven_jour_entries_line_action.Name = "cb_inven_jour_entries_line_action";
            this.cb_inven_jour_entries_line_action.Size = new System.Drawing.Size(110, 22);
            this.cb_inven_jour_entries_line_action.TabIndex = 1032;
            this.cb_inven_jour_entries_line_action.Visible = false;
            this.cb_inven_jour_entries_line_action.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_jour_entries_line_action_InitializeLayout);
            this.cb_inven_jour_entries_line_action.AfterCloseUp += new System.EventHandler(this.cb_inven_jour_entries_line_action_AfterCloseUp);
            // 
            // cb_inven_locations
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Black;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance15;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance22;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance25;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.Location = new System.Drawing.Point(817, 33);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(110, 22);
            this.cb_inven_locations.TabIndex = 1031;
            this.cb_inven_locations.Visible = false;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            this.cb_inven_locations.AfterCloseUp += new System.EventHandler(this.cb_inven_locations_AfterCloseUp);
            // 
            // BtnSyncFtp
            // 
            appearance27.Image = resources.GetObject("appearance27.Image");
            appearance27.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance27.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            this.BtnSyncFtp.Appearance = appearance27;
            this.BtnSyncFtp.Location = new System.Drawing.Point(364, 61);
            this.BtnSyncFtp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSyncFtp.Name = "BtnSyncFtp";
            this.BtnSyncFtp.ShowOutline = false;
            this.BtnSyncFtp.Size = new System.Drawing.Size(21, 21);
            this.BtnSyncFtp.TabIndex = 689;
            ultraToolTipInfo1.ToolTipText = "Henter filer fra ftp.";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnSyncFtp, ultraToolTipInfo1);
            this.BtnSyncFtp.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnSyncFtp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSyncFtp.Visible = false;
            this.BtnSyncFtp.Click += new System.EventHandler(this.BtnSyncFtp_Click);
            // 
            // BtnLocateFile
            // 
            appearance29.Image = resources.GetObject("appearance29.Image");
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocateFile.Appearance = appearance29;
            this.BtnLocateFile.Location = new System.Drawing.Point(337, 61);
            this.BtnLocateFile.Name = "BtnLocateFile";
            this.BtnLocateFile.ShowOutline = false;
            this.BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            this.BtnLocateFile.TabIndex = 688;
            this.BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocateFile.Click += new System.EventHandler(this.BtnLocateFile_Click);
            // 
            // BtnCreateJournal
            // 
            appearance30.StyleResourceName = "btn_green_120_40";
            this.BtnCreateJournal.Appearance = appearance30;
            this.BtnCreateJournal.Enabled = false;
            this.BtnCreateJournal.Location = new System.Drawing.Point(588, 71);
            this.BtnCreateJournal.Name = "BtnCreateJournal";
            this.BtnCreateJournal.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateJournal.ShowOutline = false;
            this.BtnCreateJournal.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateJournal.TabIndex = 686;
            this.BtnCreateJournal.Text = "Opret kladde";
            this.BtnCreateJournal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateJournal.Click += new System.EventHandler(this.BtnCreateJournal_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(566, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 679;
            this.pictureBox1.TabStop = false;
            // 
            // BtnShowJournal
            // 
            appearance31.StyleResourceName = "btn_blue_120_40";
            this.BtnShowJournal.Appearance = appearance31;
            this.BtnShowJournal.Enabled = false;
            this.BtnShowJournal.Location = new System.Drawing.Point(426, 97);
            this.BtnShowJournal.Name = "BtnShowJournal";
            this.BtnShowJournal.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowJournal.ShowOutline = false;
            this.BtnShowJournal.Size = new System.Drawing.Size(120, 40);
            this.BtnShowJournal.TabIndex = 100;
            this.BtnShowJournal.Text = "Vis kladde";
            this.BtnShowJournal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowJournal.Click += new System.EventHandler(this.BtnShowJournal_Click);
            // 
            // ultraPanel1
            // 
            appearance32.BackColor = System.Drawing.Color.Black;
            this.ultraPanel1.Appearance = appearance32;
            this.ultraPanel1.Location = new System.Drawing.Point(566, 43);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel1.TabIndex = 682;
            // 
            // BtnShowFile
            // 
            appearance33.StyleResourceName = "btn_blue_120_40";
            this.BtnShowFile.Appearance = appearance33;
            this.BtnShowFile.Location = new System.Drawing.Point(426, 46);
            this.BtnShowFile.Name = "BtnShowFile";
            this.BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowFile.ShowOutline = false;
            this.BtnShowFile.Size = new System.Drawing.Size(120, 40);
            this.BtnShowFile.TabIndex = 90;
            this.BtnShowFile.Text = "Vis filen";
            this.BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowFile.Click += new System.EventHandler(this.BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance34.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance34;
            this.ultraPanel4.Location = new System.Drawing.Point(403, 43);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel4.TabIndex = 681;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(403, 19);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 680;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance35.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance35;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 43);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel3.TabIndex = 672;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(6, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 671;
            this.pictureBox6.TabStop = false;
            // 
            // CbJournals
            // 
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbJournals.DisplayLayout.Appearance = appearance36;
            this.CbJournals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbJournals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournals.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            this.CbJournals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance39.BackColor2 = System.Drawing.SystemColors.Control;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbJournals.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            this.CbJournals.DisplayLayout.MaxColScrollRegions = 1;
            this.CbJournals.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbJournals.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbJournals.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.CbJournals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbJournals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbJournals.DisplayLayout.Override.CellAppearance = appearance43;
            this.CbJournals.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbJournals.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.CbJournals.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.TextHAlignAsString = "Left";
            this.CbJournals.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.CbJournals.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbJournals.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.CbJournals.DisplayLayout.Override.RowAppearance = appearance46;
            this.CbJournals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbJournals.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            this.CbJournals.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbJournals.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbJournals.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbJournals.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbJournals.Location = new System.Drawing.Point(132, 88);
            this.CbJournals.Name = "CbJournals";
            this.CbJournals.Size = new System.Drawing.Size(226, 22);
            this.CbJournals.TabIndex = 40;
            this.CbJournals.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbJournals_InitializeLayout);
            this.CbJournals.ValueChanged += new System.EventHandler(this.CbJournals_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 669;
            this.label4.Text = "Lagerkladde";
            // 
            // CbImportProfile
            // 
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbImportProfile.DisplayLayout.Appearance = appearance48;
            this.CbImportProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbImportProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImportProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.CbImportProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImportProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.CbImportProfile.DisplayLayout.MaxColScrollRegions = 1;
            this.CbImportProfile.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbImportProfile.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbImportProfile.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.CbImportProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbImportProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbImportProfile.DisplayLayout.Override.CellAppearance = appearance55;
            this.CbImportProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbImportProfile.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImportProfile.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.CbImportProfile.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.CbImportProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbImportProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.CbImportProfile.DisplayLayout.Override.RowAppearance = appearance58;
            this.CbImportProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbImportProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            this.CbImportProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbImportProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbImportProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbImportProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbImportProfile.Location = new System.Drawing.Point(132, 33);
            this.CbImportProfile.Name = "CbImportProfile";
            this.CbImportProfile.Size = new System.Drawing.Size(226, 22);
            this.CbImportProfile.TabIndex = 10;
            this.CbImportProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbImpoertProfile_InitializeLayout);
            this.CbImportProfile.ValueChanged += new System.EventHandler(this.CbImpoertProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(34, 65);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(132, 61);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(199, 21);
            this.tbFileName.TabIndex = 20;
            this.tbFileName.ValueChanged += new System.EventHandler(this.tbFileName_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Import profil";
            // 
            // ImportInventoryJournal_Fill_Panel
            // 
            this.ImportInventoryJournal_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.ImportInventoryJournal_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportInventoryJournal_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportInventoryJournal_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ImportInventoryJournal_Fill_Panel.Name = "ImportInventoryJournal_Fill_Panel";
            this.ImportInventoryJournal_Fill_Panel.Size = new System.Drawing.Size(1298, 624);
            this.ImportInventoryJournal_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel2
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            this.ultraPanel2.Appearance = appearance60;
            this.ultraPanel2.ClientArea.Controls.Add(this.GridFileList);
            this.ultraPanel2.ClientArea.Controls.Add(this.GbSettings);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1298, 624);
            this.ultraPanel2.TabIndex = 645;
            // 
            // _ImportInventoryJournal_Toolbars_Dock_Area_Left
            // 
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.Name = "_ImportInventoryJournal_Toolbars_Dock_Area_Left";
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _ImportInventoryJournal_Toolbars_Dock_Area_Right
            // 
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1306, 55);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.Name = "_ImportInventoryJournal_Toolbars_Dock_Area_Right";
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportInventoryJournal_Toolbars_Dock_Area_Top
            // 
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.Name = "_ImportInventoryJournal_Toolbars_Dock_Area_Top";
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1314, 55);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ImportInventoryJournal_Toolbars_Dock_Area_Bottom
            // 
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.Name = "_ImportInventoryJournal_Toolbars_Dock_Area_Bottom";
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1314, 8);
            this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ImportInventoryJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1314, 687);
            this.Controls.Add(this.ImportInventoryJournal_Fill_Panel);
            this.Controls.Add(this._ImportInventoryJournal_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ImportInventoryJournal_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ImportInventoryJournal_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ImportInventoryJournal_Toolbars_Dock_Area_Top);
            this.Name = "ImportInventoryJournal";
            this.Text = "Lagerkaldde Import";
            this.Load += new System.EventHandler(this.ImportInventoryJournal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportInventoryJournal_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSettings)).EndInit();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAutoOppositeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbJournals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImportProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ImportInventoryJournal_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportInventoryJournal_Fill_Panel.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ImportInventoryJournal_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportInventoryJournal_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportInventoryJournal_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportInventoryJournal_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportInventoryJournal_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridFileList;
        private Infragistics.Win.Misc.UltraGroupBox GbSettings;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbImportProfile;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbJournals;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton BtnShowJournal;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnShowFile;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.PictureBox pictureBox9;
        private Infragistics.Win.Misc.UltraButton BtnCreateJournal;
        private Infragistics.Win.Misc.UltraButton BtnLocateFile;
        private Infragistics.Win.Misc.UltraButton BtnSyncFtp;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_jour_entries_line_action;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxAutoOppositeSign;
    }
}
