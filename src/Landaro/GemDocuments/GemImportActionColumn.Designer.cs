namespace Landaro.GemDocuments
{
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows.Forms;
    using System.Drawing;
    
    /// <summary>
    /// Summary description for GemImportActionColumn.
    /// </summary>
    public partial class GemImportActionColumn : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel GemImportActionColumn_Fill_Panel;
        private UltraToolbarsDockArea _GemImportActionColumn_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _GemImportActionColumn_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _GemImportActionColumn_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _GemImportActionColumn_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraGroupBox gbGrid;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAction;
        private Infragistics.Win.Misc.UltraGroupBox gbFelter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbActionValue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbAction;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbColumnName;
        public DataTable _dtAction = new DataTable();
        public DataSet _dsAction = new DataSet();
        public BindingSource _bsAction = new BindingSource();
        public string _collumnAction = "";
        private Landaro.Utilities.ImportActionTypes _importAction = new Landaro.Utilities.ImportActionTypes();
        DataTable _dtImportAction = new DataTable();
        private System.ComponentModel.Container components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab appearance1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GemImportActionColumn));
            ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gbGrid = new Infragistics.Win.Misc.UltraGroupBox();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            gridAction = new Infragistics.Win.UltraWinGrid.UltraGrid();
            gbFelter = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            tbColumnName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            tbActionValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            GemImportActionColumn_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            _GemImportActionColumn_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _GemImportActionColumn_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _GemImportActionColumn_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _GemImportActionColumn_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbGrid)).BeginInit();
            this.gbGrid.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFelter)).BeginInit();
            this.gbFelter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.GemImportActionColumn_Fill_Panel.ClientArea.SuspendLayout();
            this.GemImportActionColumn_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).BeginInit();
            this.tcVareGruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gbGrid);
            this.ultraTabPageControl6.Controls.Add(this.gbFelter);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(627, 533);
            // 
            // gbGrid
            // 
            this.gbGrid.Controls.Add(this.ultraPanel2);
            this.gbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            Appearance12.FontData.SizeInPoints = 10F;
            Appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbGrid.HeaderAppearance = Appearance12;
            this.gbGrid.Location = new System.Drawing.Point(0, 127);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(627, 406);
            this.gbGrid.TabIndex = 559;
            this.gbGrid.Text = "Nuværede handlinger og værdier";
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.gridAction);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(3, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(621, 384);
            this.ultraPanel2.TabIndex = 9;
            // 
            // gridAction
            // 
            this.gridAction.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridAction.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAction.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAction.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAction.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAction.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAction.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAction.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridAction.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridAction.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridAction.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAction.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAction.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridAction.DisplayLayout.Override.CellPadding = 0;
            this.gridAction.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridAction.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridAction.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAction.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridAction.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAction.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridAction.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridAction.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAction.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridAction.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.None;
            this.gridAction.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridAction.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAction.DisplayLayout.UseFixedHeaders = true;
            this.gridAction.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAction.Location = new System.Drawing.Point(0, 0);
            this.gridAction.Name = "gridAction";
            this.gridAction.Size = new System.Drawing.Size(621, 384);
            this.gridAction.TabIndex = 8;
            this.gridAction.Text = "ultraGrid1";
            this.gridAction.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAction_InitializeLayout);
            this.gridAction.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAction_InitializeRow);
            // 
            // gbFelter
            // 
            this.gbFelter.Controls.Add(this.ultraLabel1);
            this.gbFelter.Controls.Add(this.ultraLabel7);
            this.gbFelter.Controls.Add(this.ultraLabel2);
            this.gbFelter.Controls.Add(this.tbColumnName);
            this.gbFelter.Controls.Add(this.cbAction);
            this.gbFelter.Controls.Add(this.tbActionValue);
            this.gbFelter.Dock = System.Windows.Forms.DockStyle.Top;
            Appearance24.FontData.SizeInPoints = 10F;
            Appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbFelter.HeaderAppearance = Appearance24;
            this.gbFelter.Location = new System.Drawing.Point(0, 0);
            this.gbFelter.Name = "gbFelter";
            this.gbFelter.Size = new System.Drawing.Size(627, 127);
            this.gbFelter.TabIndex = 560;
            this.gbFelter.Text = "Opsætning af handlingskolonne og værdier";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(23, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel1.TabIndex = 627;
            this.ultraLabel1.Text = "Valg kolonne navn";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(23, 89);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel7.TabIndex = 625;
            this.ultraLabel7.Text = "Udfør handling";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(23, 62);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel2.TabIndex = 624;
            this.ultraLabel2.Text = "Ved værdi";
            // 
            // tbColumnName
            // 
            Appearance15.BackColor = System.Drawing.Color.White;
            this.tbColumnName.Appearance = Appearance15;
            this.tbColumnName.BackColor = System.Drawing.Color.White;
            this.tbColumnName.Location = new System.Drawing.Point(140, 31);
            this.tbColumnName.Name = "tbColumnName";
            this.tbColumnName.ReadOnly = true;
            this.tbColumnName.Size = new System.Drawing.Size(202, 21);
            this.tbColumnName.TabIndex = 626;
            // 
            // cbAction
            // 
            Appearance20.BackColor = System.Drawing.Color.White;
            this.cbAction.Appearance = Appearance20;
            this.cbAction.BackColor = System.Drawing.Color.White;
            this.cbAction.Location = new System.Drawing.Point(140, 85);
            this.cbAction.Name = "cbAction";
            this.cbAction.ReadOnly = true;
            this.cbAction.Size = new System.Drawing.Size(202, 21);
            this.cbAction.TabIndex = 4;
            // 
            // tbActionValue
            // 
            Appearance25.BackColor = System.Drawing.Color.White;
            this.tbActionValue.Appearance = Appearance25;
            this.tbActionValue.BackColor = System.Drawing.Color.White;
            this.tbActionValue.Location = new System.Drawing.Point(140, 58);
            this.tbActionValue.Name = "tbActionValue";
            this.tbActionValue.ReadOnly = true;
            this.tbActionValue.Size = new System.Drawing.Size(202, 21);
            this.tbActionValue.TabIndex = 622;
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
            // GemImportActionColumn_Fill_Panel
            // 
            // 
            // GemImportActionColumn_Fill_Panel.ClientArea
            // 
            this.GemImportActionColumn_Fill_Panel.ClientArea.Controls.Add(this.tcVareGruppe);
            this.GemImportActionColumn_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.GemImportActionColumn_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GemImportActionColumn_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.GemImportActionColumn_Fill_Panel.Name = "GemImportActionColumn_Fill_Panel";
            this.GemImportActionColumn_Fill_Panel.Size = new System.Drawing.Size(631, 559);
            this.GemImportActionColumn_Fill_Panel.TabIndex = 0;
            // 
            // tcVareGruppe
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Right";
            this.tcVareGruppe.Appearance = appearance2;
            this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
            this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcVareGruppe.Location = new System.Drawing.Point(0, 0);
            this.tcVareGruppe.Name = "tcVareGruppe";
            this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcVareGruppe.Size = new System.Drawing.Size(631, 559);
            this.tcVareGruppe.TabIndex = 16;
            appearance1.TabPage = this.ultraTabPageControl6;
            appearance1.Text = "Opsætning";
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            appearance1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(627, 533);
            // 
            // _GemImportActionColumn_Toolbars_Dock_Area_Left
            // 
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.Name = "_GemImportActionColumn_Toolbars_Dock_Area_Left";
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 559);
            this._GemImportActionColumn_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _GemImportActionColumn_Toolbars_Dock_Area_Right
            // 
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(639, 55);
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.Name = "_GemImportActionColumn_Toolbars_Dock_Area_Right";
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 559);
            this._GemImportActionColumn_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _GemImportActionColumn_Toolbars_Dock_Area_Top
            // 
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.Name = "_GemImportActionColumn_Toolbars_Dock_Area_Top";
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(647, 55);
            this._GemImportActionColumn_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _GemImportActionColumn_Toolbars_Dock_Area_Bottom
            // 
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 614);
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.Name = "_GemImportActionColumn_Toolbars_Dock_Area_Bottom";
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(647, 8);
            this._GemImportActionColumn_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // GemImportActionColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 622);
            this.Controls.Add(this.GemImportActionColumn_Fill_Panel);
            this.Controls.Add(this._GemImportActionColumn_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._GemImportActionColumn_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._GemImportActionColumn_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._GemImportActionColumn_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GemImportActionColumn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Handlingskolonne og værdier";
            this.Load += new System.EventHandler(this.GemImportActionColumn_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GemImportActionColumn_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbGrid)).EndInit();
            this.gbGrid.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFelter)).EndInit();
            this.gbFelter.ResumeLayout(false);
            this.gbFelter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActionValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.GemImportActionColumn_Fill_Panel.ClientArea.ResumeLayout(false);
            this.GemImportActionColumn_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcVareGruppe)).EndInit();
            this.tcVareGruppe.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
