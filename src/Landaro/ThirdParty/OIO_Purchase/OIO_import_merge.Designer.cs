namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class OIO_import_merge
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OIO_import_merge));
            this._OIO_import_merge_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.oio_merge = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OIO_import_merge_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OIO_import_merge_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_status = new System.Windows.Forms.Label();
            this.grid_merged = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.grid_oio_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_purchase_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buIgnore = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.oio_merge)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_merged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_oio_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_purchase_invoice)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _OIO_import_merge_Toolbars_Dock_Area_Top
            // 
            this._OIO_import_merge_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OIO_import_merge_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._OIO_import_merge_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._OIO_import_merge_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OIO_import_merge_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._OIO_import_merge_Toolbars_Dock_Area_Top.Name = "_OIO_import_merge_Toolbars_Dock_Area_Top";
            this._OIO_import_merge_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1028, 55);
            this._OIO_import_merge_Toolbars_Dock_Area_Top.ToolbarsManager = this.oio_merge;
            // 
            // oio_merge
            // 
            this.oio_merge.DesignerFlags = 1;
            this.oio_merge.DockWithinContainer = this;
            this.oio_merge.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.oio_merge.MdiMergeable = false;
            this.oio_merge.Office2007UICompatibility = false;
            this.oio_merge.Ribbon.Visible = true;
            this.oio_merge.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _OIO_import_merge_Toolbars_Dock_Area_Bottom
            // 
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 741);
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.Name = "_OIO_import_merge_Toolbars_Dock_Area_Bottom";
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1028, 8);
            this._OIO_import_merge_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.oio_merge;
            // 
            // _OIO_import_merge_Toolbars_Dock_Area_Left
            // 
            this._OIO_import_merge_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OIO_import_merge_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._OIO_import_merge_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._OIO_import_merge_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OIO_import_merge_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._OIO_import_merge_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._OIO_import_merge_Toolbars_Dock_Area_Left.Name = "_OIO_import_merge_Toolbars_Dock_Area_Left";
            this._OIO_import_merge_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 686);
            this._OIO_import_merge_Toolbars_Dock_Area_Left.ToolbarsManager = this.oio_merge;
            // 
            // _OIO_import_merge_Toolbars_Dock_Area_Right
            // 
            this._OIO_import_merge_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OIO_import_merge_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._OIO_import_merge_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._OIO_import_merge_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OIO_import_merge_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._OIO_import_merge_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1020, 55);
            this._OIO_import_merge_Toolbars_Dock_Area_Right.Name = "_OIO_import_merge_Toolbars_Dock_Area_Right";
            this._OIO_import_merge_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 686);
            this._OIO_import_merge_Toolbars_Dock_Area_Right.ToolbarsManager = this.oio_merge;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_status, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.grid_merged, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label34, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grid_oio_invoice, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grid_purchase_invoice, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 55);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1012, 624);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // lbl_status
            // 
            this.lbl_status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status.ForeColor = System.Drawing.Color.Black;
            this.lbl_status.Location = new System.Drawing.Point(3, 600);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(112, 24);
            this.lbl_status.TabIndex = 640;
            this.lbl_status.Text = "Købs faktura";
            // 
            // grid_merged
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grid_merged, 2);
            this.grid_merged.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_merged.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_merged.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_merged.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_merged.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_merged.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_merged.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_merged.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_merged.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_merged.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_merged.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_merged.DisplayLayout.Override.CellPadding = 0;
            this.grid_merged.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_merged.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_merged.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_merged.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_merged.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grid_merged.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_merged.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            this.grid_merged.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_merged.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_merged.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_merged.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_merged.Location = new System.Drawing.Point(3, 330);
            this.grid_merged.Name = "grid_merged";
            this.grid_merged.Size = new System.Drawing.Size(1006, 266);
            this.grid_merged.TabIndex = 1;
            this.grid_merged.Text = "ultraGrid1";
            this.grid_merged.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_merged_InitializeLayout);
            this.grid_merged.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_InitializeRow);
            this.grid_merged.MouseEnter += new System.EventHandler(this.grid_merged_MouseEnter);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 303);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 24);
            this.label2.TabIndex = 639;
            this.label2.Text = "Faktura linjer efter ændring";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(509, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 24);
            this.label1.TabIndex = 638;
            this.label1.Text = "OIO faktura";
            // 
            // label34
            // 
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(3, 1);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(112, 24);
            this.label34.TabIndex = 637;
            this.label34.Text = "Købs faktura";
            // 
            // grid_oio_invoice
            // 
            this.grid_oio_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_oio_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_oio_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_oio_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_oio_invoice.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_oio_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_oio_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_oio_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_oio_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_oio_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_oio_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_oio_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_oio_invoice.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_oio_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_oio_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_oio_invoice.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_oio_invoice.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grid_oio_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_oio_invoice.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            this.grid_oio_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_oio_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_oio_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_oio_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_oio_invoice.Location = new System.Drawing.Point(509, 28);
            this.grid_oio_invoice.Name = "grid_oio_invoice";
            this.grid_oio_invoice.Size = new System.Drawing.Size(500, 266);
            this.grid_oio_invoice.TabIndex = 3;
            this.grid_oio_invoice.Text = "ultraGrid1";
            this.grid_oio_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_oio_invoice_InitializeLayout);
            this.grid_oio_invoice.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_InitializeRow);
            this.grid_oio_invoice.MouseEnter += new System.EventHandler(this.grid_oio_invoice_MouseEnter);
            // 
            // grid_purchase_invoice
            // 
            this.grid_purchase_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_purchase_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_purchase_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_purchase_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_purchase_invoice.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_purchase_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_purchase_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_purchase_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_purchase_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_purchase_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_purchase_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_purchase_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_purchase_invoice.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_purchase_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_purchase_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_purchase_invoice.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_purchase_invoice.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.grid_purchase_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_purchase_invoice.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            this.grid_purchase_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_purchase_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_purchase_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_purchase_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_purchase_invoice.Location = new System.Drawing.Point(3, 28);
            this.grid_purchase_invoice.Name = "grid_purchase_invoice";
            this.grid_purchase_invoice.Size = new System.Drawing.Size(500, 266);
            this.grid_purchase_invoice.TabIndex = 2;
            this.grid_purchase_invoice.Text = "ultraGrid1";
            this.grid_purchase_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_purchase_invoice_InitializeLayout);
            this.grid_purchase_invoice.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_InitializeRow);
            this.grid_purchase_invoice.MouseEnter += new System.EventHandler(this.grid_purchase_invoice_MouseEnter);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.StyleResourceName = "btn_green_120_40";
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buOk.Location = new System.Drawing.Point(108, 11);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 635;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.StyleResourceName = "btn_red_120_40";
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancel.Location = new System.Drawing.Point(445, 11);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 636;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.Controls.Add(this.buIgnore, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buOk, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buCancel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 679);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1012, 62);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // buIgnore
            // 
            this.buIgnore.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.buIgnore.Appearance = appearance3;
            this.buIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buIgnore.Location = new System.Drawing.Point(783, 11);
            this.buIgnore.Name = "buIgnore";
            this.buIgnore.Padding = new System.Drawing.Size(3, 0);
            this.buIgnore.ShowOutline = false;
            this.buIgnore.Size = new System.Drawing.Size(120, 40);
            this.buIgnore.TabIndex = 637;
            this.buIgnore.Text = "Fjern";
            this.buIgnore.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // OIO_import_merge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 749);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this._OIO_import_merge_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._OIO_import_merge_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._OIO_import_merge_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._OIO_import_merge_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OIO_import_merge";
            this.Text = "OIO merge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyOrderNew_FormClosing);
            this.Load += new System.EventHandler(this.BuyOrderNew_Load);
            this.Shown += new System.EventHandler(this.BuyOrderNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuyOrderNew_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.oio_merge)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_merged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_oio_invoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_purchase_invoice)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager oio_merge;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OIO_import_merge_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OIO_import_merge_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OIO_import_merge_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OIO_import_merge_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_oio_invoice;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_purchase_invoice;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_merged;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton buIgnore;
        private System.Windows.Forms.Label lbl_status;
    }
}
