namespace Landaro.Functions
{
    partial class mps_category_choose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mps_category_choose));
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mps_category_choose_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pa_under_grid = new Infragistics.Win.Misc.UltraPanel();
            this.grid_mps_sales_pick_List = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.paTop = new Infragistics.Win.Misc.UltraPanel();
            this.gridAttributes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lValgFromThisGroup = new Infragistics.Win.Misc.UltraLabel();
            this.bu_value_delete = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbAttributeCategory = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.bu_value_save = new Infragistics.Win.Misc.UltraButton();
            this.lVariantItemNoAndName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bu_value_cancel = new Infragistics.Win.Misc.UltraButton();
            this.gridAttributeGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_value_edit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bu_value_edit = new Infragistics.Win.Misc.UltraButton();
            this.lParrentItemNoAndName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lValgtVariants = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.pa_bund = new Infragistics.Win.Misc.UltraPanel();
            this.tb_ValgtVariants = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buGodkendVariant = new Infragistics.Win.Misc.UltraButton();
            this.buCancelVariant = new Infragistics.Win.Misc.UltraButton();
            this.buVariantGroupNextRow = new Infragistics.Win.Misc.UltraButton();
            this.buVariantGroupPrevRow = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.mps_category_choose_Fill_Panel.ClientArea.SuspendLayout();
            this.mps_category_choose_Fill_Panel.SuspendLayout();
            this.pa_under_grid.ClientArea.SuspendLayout();
            this.pa_under_grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_mps_sales_pick_List)).BeginInit();
            this.paTop.ClientArea.SuspendLayout();
            this.paTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttributes)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAttributeCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lVariantItemNoAndName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lParrentItemNoAndName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lValgtVariants)).BeginInit();
            this.pa_bund.ClientArea.SuspendLayout();
            this.pa_bund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ValgtVariants)).BeginInit();
            this.SuspendLayout();
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1369, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 800);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1369, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 745);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1361, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 745);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // mps_category_choose_Fill_Panel
            // 
            this.mps_category_choose_Fill_Panel.ClientArea.Controls.Add(this.pa_under_grid);
            this.mps_category_choose_Fill_Panel.ClientArea.Controls.Add(this.paTop);
            this.mps_category_choose_Fill_Panel.ClientArea.Controls.Add(this.pa_bund);
            this.mps_category_choose_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mps_category_choose_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mps_category_choose_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.mps_category_choose_Fill_Panel.Name = "mps_category_choose_Fill_Panel";
            this.mps_category_choose_Fill_Panel.Size = new System.Drawing.Size(1353, 745);
            this.mps_category_choose_Fill_Panel.TabIndex = 8;
            // 
            // pa_under_grid
            // 
            this.pa_under_grid.ClientArea.Controls.Add(this.grid_mps_sales_pick_List);
            this.pa_under_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pa_under_grid.Location = new System.Drawing.Point(681, 0);
            this.pa_under_grid.Name = "pa_under_grid";
            this.pa_under_grid.Size = new System.Drawing.Size(672, 644);
            this.pa_under_grid.TabIndex = 55;
            // 
            // grid_mps_sales_pick_List
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grid_mps_sales_pick_List.DisplayLayout.Appearance = appearance1;
            this.grid_mps_sales_pick_List.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_mps_sales_pick_List.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_mps_sales_pick_List.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.grid_mps_sales_pick_List.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grid_mps_sales_pick_List.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grid_mps_sales_pick_List.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_mps_sales_pick_List.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grid_mps_sales_pick_List.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grid_mps_sales_pick_List.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_mps_sales_pick_List.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.HighlightText;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.CellAppearance = appearance8;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.CellPadding = 0;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.grid_mps_sales_pick_List.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.RowAppearance = appearance11;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grid_mps_sales_pick_List.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grid_mps_sales_pick_List.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_mps_sales_pick_List.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_mps_sales_pick_List.DisplayLayout.UseFixedHeaders = true;
            this.grid_mps_sales_pick_List.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_mps_sales_pick_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_mps_sales_pick_List.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid_mps_sales_pick_List.Location = new System.Drawing.Point(0, 0);
            this.grid_mps_sales_pick_List.Name = "grid_mps_sales_pick_List";
            this.grid_mps_sales_pick_List.Size = new System.Drawing.Size(672, 644);
            this.grid_mps_sales_pick_List.TabIndex = 56;
            this.grid_mps_sales_pick_List.TabStop = false;
            this.grid_mps_sales_pick_List.Text = "ultraGrid3";
            this.grid_mps_sales_pick_List.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_mps_sales_pick_List_InitializeLayout);
            this.grid_mps_sales_pick_List.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_mps_sales_pick_List_InitializeRow);
            this.grid_mps_sales_pick_List.MouseEnter += new System.EventHandler(this.grid_mps_sales_pick_List_MouseEnter);
            this.grid_mps_sales_pick_List.MouseLeave += new System.EventHandler(this.grid_mps_sales_pick_List_MouseLeave);
            // 
            // paTop
            // 
            this.paTop.ClientArea.Controls.Add(this.gridAttributes);
            this.paTop.ClientArea.Controls.Add(this.ultraPanel2);
            this.paTop.Dock = System.Windows.Forms.DockStyle.Left;
            this.paTop.Location = new System.Drawing.Point(0, 0);
            this.paTop.Name = "paTop";
            this.paTop.Size = new System.Drawing.Size(681, 644);
            this.paTop.TabIndex = 1;
            // 
            // gridAttributes
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridAttributes.DisplayLayout.Appearance = appearance13;
            this.gridAttributes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridAttributes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAttributes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAttributes.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAttributes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gridAttributes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAttributes.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAttributes.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gridAttributes.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAttributes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAttributes.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAttributes.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.gridAttributes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridAttributes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAttributes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gridAttributes.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.gridAttributes.DisplayLayout.Override.CellAppearance = appearance20;
            this.gridAttributes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAttributes.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridAttributes.DisplayLayout.Override.CellPadding = 0;
            this.gridAttributes.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridAttributes.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.gridAttributes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAttributes.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.gridAttributes.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.gridAttributes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAttributes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.gridAttributes.DisplayLayout.Override.RowAppearance = appearance23;
            this.gridAttributes.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridAttributes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributes.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridAttributes.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.gridAttributes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAttributes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAttributes.DisplayLayout.UseFixedHeaders = true;
            this.gridAttributes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAttributes.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridAttributes.Location = new System.Drawing.Point(0, 325);
            this.gridAttributes.Name = "gridAttributes";
            this.gridAttributes.Size = new System.Drawing.Size(664, 319);
            this.gridAttributes.TabIndex = 55;
            this.gridAttributes.TabStop = false;
            this.gridAttributes.Text = "ultraGrid3";
            this.gridAttributes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributes_InitializeLayout);
            this.gridAttributes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAttributes_InitializeRow);
            this.gridAttributes.AfterRowActivate += new System.EventHandler(this.gridAttributes_AfterRowActivate);
            this.gridAttributes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridAttributes_ClickCellButton);
            this.gridAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridAttributes_MouseDown);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.lValgFromThisGroup);
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_value_delete);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.buVariantGroupNextRow);
            this.ultraPanel2.ClientArea.Controls.Add(this.buVariantGroupPrevRow);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbAttributeCategory);
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_value_save);
            this.ultraPanel2.ClientArea.Controls.Add(this.lVariantItemNoAndName);
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_value_cancel);
            this.ultraPanel2.ClientArea.Controls.Add(this.gridAttributeGroups);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.tb_value_edit);
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_value_edit);
            this.ultraPanel2.ClientArea.Controls.Add(this.lParrentItemNoAndName);
            this.ultraPanel2.ClientArea.Controls.Add(this.lValgtVariants);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(681, 325);
            this.ultraPanel2.TabIndex = 652;
            // 
            // ultraLabel4
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.FontData.BoldAsString = "False";
            this.ultraLabel4.Appearance = appearance25;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(13, 6);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel4.TabIndex = 647;
            this.ultraLabel4.Text = "Variant kategori";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // lValgFromThisGroup
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.FontData.BoldAsString = "False";
            this.lValgFromThisGroup.Appearance = appearance26;
            this.lValgFromThisGroup.AutoSize = true;
            this.lValgFromThisGroup.Location = new System.Drawing.Point(3, 305);
            this.lValgFromThisGroup.Name = "lValgFromThisGroup";
            this.lValgFromThisGroup.Size = new System.Drawing.Size(176, 14);
            this.lValgFromThisGroup.TabIndex = 650;
            this.lValgFromThisGroup.Text = "Vælg en værdi/variant fra gruppen";
            this.lValgFromThisGroup.UseAppStyling = false;
            // 
            // bu_value_delete
            // 
            appearance27.Image = global::Landaro.Functions.Properties.Resources.DeleteRed;
            appearance27.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance27.ImageBackground")));
            this.bu_value_delete.Appearance = appearance27;
            this.bu_value_delete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_value_delete.Enabled = false;
            this.bu_value_delete.Location = new System.Drawing.Point(123, 267);
            this.bu_value_delete.Name = "bu_value_delete";
            this.bu_value_delete.Padding = new System.Drawing.Size(3, 0);
            this.bu_value_delete.ShowOutline = false;
            this.bu_value_delete.Size = new System.Drawing.Size(30, 27);
            this.bu_value_delete.TabIndex = 636;
            this.bu_value_delete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_value_delete.Click += new System.EventHandler(this.bu_value_delete_Click);
            // 
            // ultraLabel3
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.FontData.BoldAsString = "False";
            this.ultraLabel3.Appearance = appearance28;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 57);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel3.TabIndex = 646;
            this.ultraLabel3.Text = "Orginal varetekst";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // cbAttributeCategory
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.FontData.SizeInPoints = 10F;
            appearance31.ForeColor = System.Drawing.Color.Black;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbAttributeCategory.Appearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbAttributeCategory.DisplayLayout.Appearance = appearance32;
            this.cbAttributeCategory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbAttributeCategory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAttributeCategory.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAttributeCategory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.cbAttributeCategory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAttributeCategory.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.cbAttributeCategory.DisplayLayout.MaxColScrollRegions = 1;
            this.cbAttributeCategory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAttributeCategory.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbAttributeCategory.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.cbAttributeCategory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbAttributeCategory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.cbAttributeCategory.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbAttributeCategory.DisplayLayout.Override.CellAppearance = appearance39;
            this.cbAttributeCategory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbAttributeCategory.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAttributeCategory.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            this.cbAttributeCategory.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.cbAttributeCategory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbAttributeCategory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.cbAttributeCategory.DisplayLayout.Override.RowAppearance = appearance42;
            this.cbAttributeCategory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbAttributeCategory.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cbAttributeCategory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbAttributeCategory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbAttributeCategory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbAttributeCategory.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbAttributeCategory.Location = new System.Drawing.Point(13, 23);
            this.cbAttributeCategory.Name = "cbAttributeCategory";
            this.cbAttributeCategory.Size = new System.Drawing.Size(354, 25);
            this.cbAttributeCategory.TabIndex = 617;
            this.cbAttributeCategory.TabStop = false;
            // 
            // bu_value_save
            // 
            appearance44.Image = global::Landaro.Functions.Properties.Resources.Save;
            appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance44.ImageBackground")));
            this.bu_value_save.Appearance = appearance44;
            this.bu_value_save.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_value_save.Enabled = false;
            this.bu_value_save.Location = new System.Drawing.Point(51, 267);
            this.bu_value_save.Name = "bu_value_save";
            this.bu_value_save.Padding = new System.Drawing.Size(3, 0);
            this.bu_value_save.ShowOutline = false;
            this.bu_value_save.Size = new System.Drawing.Size(30, 27);
            this.bu_value_save.TabIndex = 635;
            this.bu_value_save.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_value_save.Click += new System.EventHandler(this.bu_value_save_Click);
            // 
            // lVariantItemNoAndName
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.ForeColor = System.Drawing.Color.Red;
            this.lVariantItemNoAndName.Appearance = appearance45;
            this.lVariantItemNoAndName.BackColor = System.Drawing.Color.White;
            this.lVariantItemNoAndName.Location = new System.Drawing.Point(13, 117);
            this.lVariantItemNoAndName.Name = "lVariantItemNoAndName";
            this.lVariantItemNoAndName.ReadOnly = true;
            this.lVariantItemNoAndName.Size = new System.Drawing.Size(354, 21);
            this.lVariantItemNoAndName.TabIndex = 643;
            this.lVariantItemNoAndName.TabStop = false;
            // 
            // bu_value_cancel
            // 
            appearance46.Image = global::Landaro.Functions.Properties.Resources.Cancel;
            appearance46.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance46.ImageBackground")));
            this.bu_value_cancel.Appearance = appearance46;
            this.bu_value_cancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_value_cancel.Enabled = false;
            this.bu_value_cancel.Location = new System.Drawing.Point(87, 267);
            this.bu_value_cancel.Name = "bu_value_cancel";
            this.bu_value_cancel.Padding = new System.Drawing.Size(3, 0);
            this.bu_value_cancel.ShowOutline = false;
            this.bu_value_cancel.Size = new System.Drawing.Size(30, 27);
            this.bu_value_cancel.TabIndex = 637;
            this.bu_value_cancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_value_cancel.Click += new System.EventHandler(this.bu_value_cancel_Click);
            // 
            // gridAttributeGroups
            // 
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridAttributeGroups.DisplayLayout.Appearance = appearance47;
            this.gridAttributeGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridAttributeGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAttributeGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAttributeGroups.DisplayLayout.GroupByBox.Appearance = appearance48;
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAttributeGroups.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
            this.gridAttributeGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAttributeGroups.DisplayLayout.GroupByBox.Hidden = true;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridAttributeGroups.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
            this.gridAttributeGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAttributeGroups.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAttributeGroups.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAttributeGroups.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.gridAttributeGroups.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridAttributeGroups.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributeGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributeGroups.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridAttributeGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAttributeGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.gridAttributeGroups.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            this.gridAttributeGroups.DisplayLayout.Override.CellAppearance = appearance54;
            this.gridAttributeGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAttributeGroups.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridAttributeGroups.DisplayLayout.Override.CellPadding = 0;
            this.gridAttributeGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridAttributeGroups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.gridAttributeGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.gridAttributeGroups.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.gridAttributeGroups.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.gridAttributeGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAttributeGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.gridAttributeGroups.DisplayLayout.Override.RowAppearance = appearance57;
            this.gridAttributeGroups.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridAttributeGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributeGroups.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridAttributeGroups.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.gridAttributeGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAttributeGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAttributeGroups.DisplayLayout.UseFixedHeaders = true;
            this.gridAttributeGroups.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAttributeGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridAttributeGroups.Location = new System.Drawing.Point(373, 23);
            this.gridAttributeGroups.Name = "gridAttributeGroups";
            this.gridAttributeGroups.Size = new System.Drawing.Size(291, 238);
            this.gridAttributeGroups.TabIndex = 620;
            this.gridAttributeGroups.TabStop = false;
            this.gridAttributeGroups.Text = "ultraGrid3";
            this.gridAttributeGroups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeGroups_InitializeLayout);
            this.gridAttributeGroups.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAttributeGroups_InitializeRow);
            this.gridAttributeGroups.AfterRowActivate += new System.EventHandler(this.gridAttributeGroups_AfterRowActivate);
            // 
            // ultraLabel5
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.FontData.BoldAsString = "False";
            this.ultraLabel5.Appearance = appearance59;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(13, 220);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(148, 14);
            this.ultraLabel5.TabIndex = 648;
            this.ultraLabel5.Text = "Rettet værdi (max. 100 tegn)";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // ultraLabel1
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.FontData.BoldAsString = "True";
            appearance60.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance60;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 145);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(186, 17);
            this.ultraLabel1.TabIndex = 642;
            this.ultraLabel1.Text = "Valgt(e) variant(er) varetekst";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.FontData.BoldAsString = "False";
            this.ultraLabel2.Appearance = appearance61;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 101);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel2.TabIndex = 645;
            this.ultraLabel2.Text = "Variant varetekst";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // tb_value_edit
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            this.tb_value_edit.Appearance = appearance62;
            this.tb_value_edit.BackColor = System.Drawing.Color.White;
            this.tb_value_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_value_edit.Location = new System.Drawing.Point(13, 237);
            this.tb_value_edit.MaxLength = 100;
            this.tb_value_edit.Name = "tb_value_edit";
            this.tb_value_edit.ReadOnly = true;
            this.tb_value_edit.Size = new System.Drawing.Size(354, 24);
            this.tb_value_edit.TabIndex = 633;
            this.tb_value_edit.TabStop = false;
            // 
            // bu_value_edit
            // 
            appearance63.Image = global::Landaro.Functions.Properties.Resources.Edit;
            appearance63.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance63.ImageBackground")));
            this.bu_value_edit.Appearance = appearance63;
            this.bu_value_edit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_value_edit.Location = new System.Drawing.Point(15, 267);
            this.bu_value_edit.Name = "bu_value_edit";
            this.bu_value_edit.Padding = new System.Drawing.Size(3, 0);
            this.bu_value_edit.ShowOutline = false;
            this.bu_value_edit.Size = new System.Drawing.Size(30, 27);
            this.bu_value_edit.TabIndex = 634;
            this.bu_value_edit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_value_edit.Click += new System.EventHandler(this.bu_value_edit_Click);
            // 
            // lParrentItemNoAndName
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.ForeColor = System.Drawing.Color.Blue;
            this.lParrentItemNoAndName.Appearance = appearance64;
            this.lParrentItemNoAndName.BackColor = System.Drawing.Color.White;
            this.lParrentItemNoAndName.Location = new System.Drawing.Point(13, 74);
            this.lParrentItemNoAndName.Name = "lParrentItemNoAndName";
            this.lParrentItemNoAndName.ReadOnly = true;
            this.lParrentItemNoAndName.Size = new System.Drawing.Size(354, 21);
            this.lParrentItemNoAndName.TabIndex = 644;
            this.lParrentItemNoAndName.TabStop = false;
            // 
            // lValgtVariants
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            this.lValgtVariants.Appearance = appearance65;
            this.lValgtVariants.BackColor = System.Drawing.Color.White;
            this.lValgtVariants.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lValgtVariants.Location = new System.Drawing.Point(13, 165);
            this.lValgtVariants.Name = "lValgtVariants";
            this.lValgtVariants.ReadOnly = true;
            this.lValgtVariants.Size = new System.Drawing.Size(354, 24);
            this.lValgtVariants.TabIndex = 641;
            this.lValgtVariants.TabStop = false;
            // 
            // ultraLabel6
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            appearance66.FontData.BoldAsString = "False";
            this.ultraLabel6.Appearance = appearance66;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(373, 6);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel6.TabIndex = 649;
            this.ultraLabel6.Text = "Variant gruppe(r)";
            this.ultraLabel6.UseAppStyling = false;
            // 
            // pa_bund
            // 
            this.pa_bund.ClientArea.Controls.Add(this.tb_ValgtVariants);
            this.pa_bund.ClientArea.Controls.Add(this.buGodkendVariant);
            this.pa_bund.ClientArea.Controls.Add(this.buCancelVariant);
            this.pa_bund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pa_bund.Location = new System.Drawing.Point(0, 644);
            this.pa_bund.Name = "pa_bund";
            this.pa_bund.Size = new System.Drawing.Size(1353, 101);
            this.pa_bund.TabIndex = 54;
            // 
            // tb_ValgtVariants
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.FontData.BoldAsString = "True";
            appearance67.FontData.SizeInPoints = 12F;
            appearance67.ForeColor = System.Drawing.Color.Black;
            appearance67.TextHAlignAsString = "Center";
            this.tb_ValgtVariants.Appearance = appearance67;
            this.tb_ValgtVariants.BackColor = System.Drawing.Color.White;
            this.tb_ValgtVariants.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tb_ValgtVariants.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ValgtVariants.Location = new System.Drawing.Point(0, 73);
            this.tb_ValgtVariants.MaxLength = 100;
            this.tb_ValgtVariants.Name = "tb_ValgtVariants";
            this.tb_ValgtVariants.ReadOnly = true;
            this.tb_ValgtVariants.Size = new System.Drawing.Size(1353, 28);
            this.tb_ValgtVariants.TabIndex = 634;
            this.tb_ValgtVariants.TabStop = false;
            // 
            // buGodkendVariant
            // 
            appearance68.Image = resources.GetObject("appearance68.Image");
            appearance68.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance68.ImageBackground")));
            appearance68.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.buGodkendVariant.Appearance = appearance68;
            this.buGodkendVariant.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buGodkendVariant.Location = new System.Drawing.Point(672, 18);
            this.buGodkendVariant.Name = "buGodkendVariant";
            this.buGodkendVariant.Padding = new System.Drawing.Size(15, 0);
            this.buGodkendVariant.ShowOutline = false;
            this.buGodkendVariant.Size = new System.Drawing.Size(109, 40);
            this.buGodkendVariant.TabIndex = 628;
            this.buGodkendVariant.TabStop = false;
            this.buGodkendVariant.Text = "Godkend (F6)";
            this.buGodkendVariant.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGodkendVariant.Click += new System.EventHandler(this.buGodkendVariant_Click);
            // 
            // buCancelVariant
            // 
            appearance69.Image = resources.GetObject("appearance69.Image");
            appearance69.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance69.ImageBackground")));
            this.buCancelVariant.Appearance = appearance69;
            this.buCancelVariant.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buCancelVariant.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancelVariant.Location = new System.Drawing.Point(557, 18);
            this.buCancelVariant.Name = "buCancelVariant";
            this.buCancelVariant.Padding = new System.Drawing.Size(15, 0);
            this.buCancelVariant.ShowOutline = false;
            this.buCancelVariant.Size = new System.Drawing.Size(109, 40);
            this.buCancelVariant.TabIndex = 627;
            this.buCancelVariant.TabStop = false;
            this.buCancelVariant.Text = "Fortryd (ESC)";
            this.buCancelVariant.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancelVariant.Click += new System.EventHandler(this.buCancelVariant_Click);
            // 
            // buVariantGroupNextRow
            // 
            appearance29.Image = resources.GetObject("appearance29.Image");
            appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance29.ImageBackground")));
            this.buVariantGroupNextRow.Appearance = appearance29;
            this.buVariantGroupNextRow.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buVariantGroupNextRow.Location = new System.Drawing.Point(523, 272);
            this.buVariantGroupNextRow.Name = "buVariantGroupNextRow";
            this.buVariantGroupNextRow.Padding = new System.Drawing.Size(15, 0);
            this.buVariantGroupNextRow.ShowOutline = false;
            this.buVariantGroupNextRow.Size = new System.Drawing.Size(109, 40);
            this.buVariantGroupNextRow.TabIndex = 626;
            this.buVariantGroupNextRow.TabStop = false;
            this.buVariantGroupNextRow.Text = "Næste (F8)";
            this.buVariantGroupNextRow.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buVariantGroupNextRow.Click += new System.EventHandler(this.buVariantGroupNextRow_Click);
            // 
            // buVariantGroupPrevRow
            // 
            appearance30.Image = resources.GetObject("appearance30.Image");
            appearance30.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
            this.buVariantGroupPrevRow.Appearance = appearance30;
            this.buVariantGroupPrevRow.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buVariantGroupPrevRow.Location = new System.Drawing.Point(408, 272);
            this.buVariantGroupPrevRow.Name = "buVariantGroupPrevRow";
            this.buVariantGroupPrevRow.Padding = new System.Drawing.Size(15, 0);
            this.buVariantGroupPrevRow.ShowOutline = false;
            this.buVariantGroupPrevRow.Size = new System.Drawing.Size(109, 40);
            this.buVariantGroupPrevRow.TabIndex = 625;
            this.buVariantGroupPrevRow.TabStop = false;
            this.buVariantGroupPrevRow.Text = "Forrige (F7)";
            this.buVariantGroupPrevRow.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buVariantGroupPrevRow.Click += new System.EventHandler(this.buVariantGroupPrevRow_Click);
            // 
            // mps_category_choose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1369, 808);
            this.Controls.Add(this.mps_category_choose_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mps_category_choose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dan et produkt";
            this.Load += new System.EventHandler(this.mps_category_choose_Load);
            this.Shown += new System.EventHandler(this.mps_category_choose_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.mps_category_choose_Fill_Panel.ClientArea.ResumeLayout(false);
            this.mps_category_choose_Fill_Panel.ResumeLayout(false);
            this.pa_under_grid.ClientArea.ResumeLayout(false);
            this.pa_under_grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_mps_sales_pick_List)).EndInit();
            this.paTop.ClientArea.ResumeLayout(false);
            this.paTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAttributes)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbAttributeCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lVariantItemNoAndName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lParrentItemNoAndName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lValgtVariants)).EndInit();
            this.pa_bund.ClientArea.ResumeLayout(false);
            this.pa_bund.ClientArea.PerformLayout();
            this.pa_bund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_ValgtVariants)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel mps_category_choose_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel pa_bund;
        private Infragistics.Win.Misc.UltraButton buGodkendVariant;
        private Infragistics.Win.Misc.UltraButton buCancelVariant;
        private Infragistics.Win.Misc.UltraButton buVariantGroupNextRow;
        private Infragistics.Win.Misc.UltraButton buVariantGroupPrevRow;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributes;
        private Infragistics.Win.Misc.UltraPanel paTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeGroups;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAttributeCategory;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_value_edit;
        private Infragistics.Win.Misc.UltraButton bu_value_cancel;
        private Infragistics.Win.Misc.UltraButton bu_value_delete;
        private Infragistics.Win.Misc.UltraButton bu_value_save;
        private Infragistics.Win.Misc.UltraButton bu_value_edit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ValgtVariants;
        public Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor lValgtVariants;
        public Infragistics.Win.Misc.UltraLabel lValgFromThisGroup;
        public Infragistics.Win.Misc.UltraLabel ultraLabel6;
        public Infragistics.Win.Misc.UltraLabel ultraLabel5;
        public Infragistics.Win.Misc.UltraLabel ultraLabel4;
        public Infragistics.Win.Misc.UltraLabel ultraLabel3;
        public Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor lParrentItemNoAndName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor lVariantItemNoAndName;
        private Infragistics.Win.Misc.UltraPanel pa_under_grid;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_mps_sales_pick_List;
    }
}
