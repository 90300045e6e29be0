namespace Landaro.Vare
{
    partial class Inventory_to_excel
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
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.gridVare = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._Returvare_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Returvare_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ItemImport_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraPrintPreviewDialog2 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraGridPrintDocument2 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridVare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ItemImport_Fill_Panel.ClientArea.SuspendLayout();
            this.ItemImport_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // gridVare
            // 
            this.gridVare.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridVare.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVare.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVare.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVare.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVare.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVare.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVare.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridVare.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridVare.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridVare.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVare.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVare.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridVare.DisplayLayout.Override.CellPadding = 0;
            this.gridVare.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridVare.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridVare.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridVare.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridVare.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVare.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVare.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridVare.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridVare.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridVare.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVare.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVare.DisplayLayout.UseFixedHeaders = true;
            this.gridVare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVare.Location = new System.Drawing.Point(0, 0);
            this.gridVare.Name = "gridVare";
            this.gridVare.Size = new System.Drawing.Size(1389, 895);
            this.gridVare.TabIndex = 7;
            this.gridVare.Text = "ultraGrid1";
            this.gridVare.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVare_InitializeLayout);
            this.gridVare.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridVare_InitializeRow);
            this.gridVare.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridVare_BeforeColumnChooserDisplayed);
            // 
            // _Returvare_Toolbars_Dock_Area_Top
            // 
            this._Returvare_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Returvare_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Returvare_Toolbars_Dock_Area_Top.Name = "_Returvare_Toolbars_Dock_Area_Top";
            this._Returvare_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1415, 55);
            this._Returvare_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _Returvare_Toolbars_Dock_Area_Bottom
            // 
            this._Returvare_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Returvare_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 950);
            this._Returvare_Toolbars_Dock_Area_Bottom.Name = "_Returvare_Toolbars_Dock_Area_Bottom";
            this._Returvare_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1415, 8);
            this._Returvare_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Returvare_Toolbars_Dock_Area_Left
            // 
            this._Returvare_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Returvare_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Returvare_Toolbars_Dock_Area_Left.Name = "_Returvare_Toolbars_Dock_Area_Left";
            this._Returvare_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 895);
            this._Returvare_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Returvare_Toolbars_Dock_Area_Right
            // 
            this._Returvare_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Returvare_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Returvare_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Returvare_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Returvare_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Returvare_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1407, 55);
            this._Returvare_Toolbars_Dock_Area_Right.Name = "_Returvare_Toolbars_Dock_Area_Right";
            this._Returvare_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 895);
            this._Returvare_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ItemImport_Fill_Panel
            // 
            // 
            // ItemImport_Fill_Panel.ClientArea
            // 
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.ItemImport_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ItemImport_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemImport_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.ItemImport_Fill_Panel.Name = "ItemImport_Fill_Panel";
            this.ItemImport_Fill_Panel.Size = new System.Drawing.Size(1399, 895);
            this.ItemImport_Fill_Panel.TabIndex = 20;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.gridVare);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1389, 895);
            this.ultraPanel1.TabIndex = 19;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1389, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 895);
            this.ultraSplitter1.TabIndex = 18;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1399, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 895);
            this.panelRight.TabIndex = 17;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "to_excel";
            ultraExplorerBarItem1.Text = "Liste til Excel";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Text = "Eksporter data";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBarLeft.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ItemSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(0, 895);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 1;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // ultraPrintPreviewDialog2
            // 
            this.ultraPrintPreviewDialog2.Document = this.ultraGridPrintDocument2;
            this.ultraPrintPreviewDialog2.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog2.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // Inventory_to_excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1415, 958);
            this.Controls.Add(this.ItemImport_Fill_Panel);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Top);
            this.Name = "Inventory_to_excel";
            this.Text = "Lageroptælling (Status)";
            this.Load += new System.EventHandler(this.VareStatus_Load);
            this.Shown += new System.EventHandler(this.VareOptælling_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareStatus_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridVare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ItemImport_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ItemImport_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVare;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument2;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    }
}
