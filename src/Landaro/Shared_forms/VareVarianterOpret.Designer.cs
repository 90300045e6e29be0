namespace Landaro.Shared_forms
{
    partial class VareVarianterOpret
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel VareVarianterOpret_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarianterOpret_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarianterOpret_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarianterOpret_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarianterOpret_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox gbCopyTo;
        private Infragistics.Win.Misc.UltraButton buAddVariantToGrid;
        private System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareVariantText;
        private System.Windows.Forms.Label label8;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNrVariant;
        private System.Windows.Forms.Label label2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbToVareNrEditFrom;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNewVarePrint;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVareVarianter;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label4;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbBeholdning;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridVarianter;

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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareVarianterOpret));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.VareVarianterOpret_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridVareVarianter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gridVarianter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.gbCopyTo = new Infragistics.Win.Misc.UltraGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbBeholdning = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbNewVarePrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.buAddVariantToGrid = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbVareVariantText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tbVareNrVariant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.tbToVareNrEditFrom = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this._VareVarianterOpret_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarianterOpret_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarianterOpret_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.VareVarianterOpret_Fill_Panel.ClientArea.SuspendLayout();
            this.VareVarianterOpret_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVareVarianter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVarianter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCopyTo)).BeginInit();
            this.gbCopyTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeholdning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewVarePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareVariantText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbToVareNrEditFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // VareVarianterOpret_Fill_Panel
            // 
            // 
            // VareVarianterOpret_Fill_Panel.ClientArea
            // 
            this.VareVarianterOpret_Fill_Panel.ClientArea.Controls.Add(this.gridVareVarianter);
            this.VareVarianterOpret_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.VareVarianterOpret_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.VareVarianterOpret_Fill_Panel.ClientArea.Controls.Add(this.gbCopyTo);
            this.VareVarianterOpret_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VareVarianterOpret_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VareVarianterOpret_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.VareVarianterOpret_Fill_Panel.Name = "VareVarianterOpret_Fill_Panel";
            this.VareVarianterOpret_Fill_Panel.Size = new System.Drawing.Size(724, 637);
            this.VareVarianterOpret_Fill_Panel.TabIndex = 0;
            // 
            // gridVareVarianter
            // 
            this.gridVareVarianter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridVareVarianter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareVarianter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVareVarianter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareVarianter.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVareVarianter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVareVarianter.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVareVarianter.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridVareVarianter.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridVareVarianter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareVarianter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridVareVarianter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridVareVarianter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridVareVarianter.DisplayLayout.Override.CellPadding = 0;
            this.gridVareVarianter.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridVareVarianter.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridVareVarianter.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridVareVarianter.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridVareVarianter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVareVarianter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVareVarianter.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridVareVarianter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareVarianter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridVareVarianter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVareVarianter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVareVarianter.DisplayLayout.UseFixedHeaders = true;
            this.gridVareVarianter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVareVarianter.Location = new System.Drawing.Point(0, 128);
            this.gridVareVarianter.Name = "gridVareVarianter";
            this.gridVareVarianter.Size = new System.Drawing.Size(724, 206);
            this.gridVareVarianter.TabIndex = 571;
            this.gridVareVarianter.Text = "ultraGrid1";
            this.gridVareVarianter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVareVarianter_InitializeLayout);
            // 
            // ultraGroupBox2
            // 
            appearance1.BackColor = System.Drawing.Color.LightGray;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox2.Appearance = appearance1;
            this.ultraGroupBox2.Controls.Add(this.gridVarianter);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox2.HeaderAppearance = appearance2;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 334);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(724, 208);
            this.ultraGroupBox2.TabIndex = 573;
            this.ultraGroupBox2.Text = "Varianter af denne vare";
            // 
            // gridVarianter
            // 
            this.gridVarianter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridVarianter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVarianter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVarianter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVarianter.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVarianter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVarianter.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVarianter.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridVarianter.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridVarianter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridVarianter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridVarianter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridVarianter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridVarianter.DisplayLayout.Override.CellPadding = 0;
            this.gridVarianter.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridVarianter.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridVarianter.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridVarianter.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridVarianter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVarianter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVarianter.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridVarianter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridVarianter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridVarianter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVarianter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVarianter.DisplayLayout.UseFixedHeaders = true;
            this.gridVarianter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVarianter.Location = new System.Drawing.Point(3, 19);
            this.gridVarianter.Name = "gridVarianter";
            this.gridVarianter.Size = new System.Drawing.Size(718, 186);
            this.gridVarianter.TabIndex = 572;
            this.gridVarianter.Text = "ultraGrid1";
            this.gridVarianter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVarianter_InitializeLayout);
            this.gridVarianter.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridVarianter_DoubleClickCell);
            this.gridVarianter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVarianter_KeyDown);
            // 
            // ultraGroupBox1
            // 
            appearance3.BackColor = System.Drawing.Color.LightGray;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.Controls.Add(this.buOk);
            this.ultraGroupBox1.Controls.Add(this.buCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance4;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 542);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(724, 95);
            this.ultraGroupBox1.TabIndex = 572;
            this.ultraGroupBox1.Text = "Godkende oprettelse";
            // 
            // buOk
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buOk.Appearance = appearance5;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(248, 32);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(117, 40);
            this.buOk.TabIndex = 569;
            this.buOk.TabStop = false;
            this.buOk.Text = "Ok Opret (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buCancel
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buCancel.Appearance = appearance6;
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(371, 32);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 568;
            this.buCancel.TabStop = false;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // gbCopyTo
            // 
            appearance7.BackColor = System.Drawing.Color.LightGray;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCopyTo.Appearance = appearance7;
            this.gbCopyTo.Controls.Add(this.label4);
            this.gbCopyTo.Controls.Add(this.tbBeholdning);
            this.gbCopyTo.Controls.Add(this.cbNewVarePrint);
            this.gbCopyTo.Controls.Add(this.buAddVariantToGrid);
            this.gbCopyTo.Controls.Add(this.label1);
            this.gbCopyTo.Controls.Add(this.tbVareVariantText);
            this.gbCopyTo.Controls.Add(this.label8);
            this.gbCopyTo.Controls.Add(this.tbVareNrVariant);
            this.gbCopyTo.Controls.Add(this.label2);
            this.gbCopyTo.Controls.Add(this.tbToVareNrEditFrom);
            this.gbCopyTo.Controls.Add(this.label3);
            this.gbCopyTo.Dock = System.Windows.Forms.DockStyle.Top;
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCopyTo.HeaderAppearance = appearance9;
            this.gbCopyTo.Location = new System.Drawing.Point(0, 0);
            this.gbCopyTo.Name = "gbCopyTo";
            this.gbCopyTo.Size = new System.Drawing.Size(724, 128);
            this.gbCopyTo.TabIndex = 570;
            this.gbCopyTo.Text = "Oprettelse af varianter";
            this.gbCopyTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gbCopyTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(597, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 628;
            this.label4.Text = "Beholdning";
            // 
            // tbBeholdning
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.tbBeholdning.Appearance = appearance10;
            this.tbBeholdning.BackColor = System.Drawing.Color.White;
            this.tbBeholdning.Location = new System.Drawing.Point(582, 45);
            this.tbBeholdning.MaskInput = "{double:8.2}";
            this.tbBeholdning.MaxValue = ((object)(new decimal(new int[] {
            1000,
            0,
            0,
            0})));
            this.tbBeholdning.MinValue = 0D;
            this.tbBeholdning.Name = "tbBeholdning";
            this.tbBeholdning.Nullable = true;
            this.tbBeholdning.NullText = "0";
            this.tbBeholdning.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbBeholdning.PromptChar = ' ';
            this.tbBeholdning.Size = new System.Drawing.Size(100, 21);
            this.tbBeholdning.TabIndex = 3;
            this.tbBeholdning.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbBeholdning.UseAppStyling = true;
            this.tbBeholdning.Enter += new System.EventHandler(this.tbBeholdning_Enter);
            this.tbBeholdning.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBeholdning_KeyDown);
            // 
            // cbNewVarePrint
            // 
            this.cbNewVarePrint.AutoSize = true;
            this.cbNewVarePrint.BackColor = System.Drawing.Color.Transparent;
            this.cbNewVarePrint.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbNewVarePrint.Checked = true;
            this.cbNewVarePrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNewVarePrint.Location = new System.Drawing.Point(167, 73);
            this.cbNewVarePrint.Name = "cbNewVarePrint";
            this.cbNewVarePrint.Size = new System.Drawing.Size(216, 17);
            this.cbNewVarePrint.TabIndex = 626;
            this.cbNewVarePrint.Text = "Skal der printes mærker ved oprettelse";
            this.cbNewVarePrint.UseAppStyling = true;
            // 
            // buAddVariantToGrid
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buAddVariantToGrid.Appearance = appearance11;
            this.buAddVariantToGrid.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.buAddVariantToGrid.Location = new System.Drawing.Point(582, 72);
            this.buAddVariantToGrid.Name = "buAddVariantToGrid";
            this.buAddVariantToGrid.Padding = new System.Drawing.Size(3, 0);
            this.buAddVariantToGrid.ShowOutline = false;
            this.buAddVariantToGrid.Size = new System.Drawing.Size(100, 40);
            this.buAddVariantToGrid.TabIndex = 4;
            this.buAddVariantToGrid.Text = "Tilføj (F3)";
            this.buAddVariantToGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buAddVariantToGrid.Click += new System.EventHandler(this.buAddVariantToGrid_Click);
            this.buAddVariantToGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buAddVariantToGrid_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(248, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 102;
            this.label1.Text = "Variant Varetekst (Max.100)";
            // 
            // tbVareVariantText
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.tbVareVariantText.Appearance = appearance12;
            this.tbVareVariantText.AutoSize = false;
            this.tbVareVariantText.BackColor = System.Drawing.Color.White;
            this.tbVareVariantText.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbVareVariantText.Location = new System.Drawing.Point(248, 44);
            this.tbVareVariantText.MaxLength = 100;
            this.tbVareVariantText.Name = "tbVareVariantText";
            this.tbVareVariantText.Size = new System.Drawing.Size(328, 23);
            this.tbVareVariantText.TabIndex = 2;
            this.tbVareVariantText.UseAppStyling = true;
            this.tbVareVariantText.Enter += new System.EventHandler(this.tbVareVariantText_Enter);
            this.tbVareVariantText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareVariantText_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(142, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 77;
            this.label8.Text = "=>";
            // 
            // tbVareNrVariant
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.tbVareNrVariant.Appearance = appearance13;
            this.tbVareNrVariant.AutoSize = false;
            this.tbVareNrVariant.BackColor = System.Drawing.Color.White;
            this.tbVareNrVariant.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbVareNrVariant.Location = new System.Drawing.Point(167, 44);
            this.tbVareNrVariant.MaxLength = 3;
            this.tbVareNrVariant.Name = "tbVareNrVariant";
            this.tbVareNrVariant.Size = new System.Drawing.Size(75, 23);
            this.tbVareNrVariant.TabIndex = 1;
            this.tbVareNrVariant.UseAppStyling = true;
            this.tbVareNrVariant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNrVariant_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(164, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 67;
            this.label2.Text = "Variant (Max.3)";
            // 
            // tbToVareNrEditFrom
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance14.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tbToVareNrEditFrom.Appearance = appearance14;
            this.tbToVareNrEditFrom.AutoSize = false;
            this.tbToVareNrEditFrom.BackColor = System.Drawing.Color.White;
            this.tbToVareNrEditFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbToVareNrEditFrom.Enabled = false;
            this.tbToVareNrEditFrom.Location = new System.Drawing.Point(18, 44);
            this.tbToVareNrEditFrom.Name = "tbToVareNrEditFrom";
            this.tbToVareNrEditFrom.Size = new System.Drawing.Size(120, 23);
            this.tbToVareNrEditFrom.TabIndex = 100;
            this.tbToVareNrEditFrom.TabStop = false;
            this.tbToVareNrEditFrom.UseAppStyling = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(15, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 13);
            this.label3.TabIndex = 69;
            this.label3.Text = "Opret fra Hovedvarenr.";
            // 
            // _VareVarianterOpret_Toolbars_Dock_Area_Left
            // 
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.Name = "_VareVarianterOpret_Toolbars_Dock_Area_Left";
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._VareVarianterOpret_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarianterOpret_Toolbars_Dock_Area_Right
            // 
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(732, 55);
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.Name = "_VareVarianterOpret_Toolbars_Dock_Area_Right";
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._VareVarianterOpret_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarianterOpret_Toolbars_Dock_Area_Top
            // 
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.Name = "_VareVarianterOpret_Toolbars_Dock_Area_Top";
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(740, 55);
            this._VareVarianterOpret_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareVarianterOpret_Toolbars_Dock_Area_Bottom
            // 
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.Name = "_VareVarianterOpret_Toolbars_Dock_Area_Bottom";
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(740, 8);
            this._VareVarianterOpret_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VareVarianterOpret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 700);
            this.Controls.Add(this.VareVarianterOpret_Fill_Panel);
            this.Controls.Add(this._VareVarianterOpret_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VareVarianterOpret_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VareVarianterOpret_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._VareVarianterOpret_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VareVarianterOpret";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vare Varianter Oprettelse";
            this.Load += new System.EventHandler(this.VareVarianterOpret_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.VareVarianterOpret_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VareVarianterOpret_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVareVarianter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVarianter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCopyTo)).EndInit();
            this.gbCopyTo.ResumeLayout(false);
            this.gbCopyTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBeholdning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewVarePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareVariantText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbToVareNrEditFrom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
