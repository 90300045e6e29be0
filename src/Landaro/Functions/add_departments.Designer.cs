using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GlobalCacheAll;
using ToolLib;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.Collections.Generic;
namespace Landaro.Functions
{
	public partial class add_departments : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab27 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(add_departments));
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grid_departments = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbSalgPrisKode = new Infragistics.Win.Misc.UltraGroupBox();
			this.tb_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tb_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DebitorPrisKode_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.tcSalgPrisKode = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._DebitorPrisKode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._DebitorPrisKode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebitorPrisKode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_departments)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).BeginInit();
			this.gbSalgPrisKode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_id)).BeginInit();
			this.DebitorPrisKode_Fill_Panel.ClientArea.SuspendLayout();
			this.DebitorPrisKode_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).BeginInit();
			this.tcSalgPrisKode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.grid_departments);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(621, 522);
			// 
			// grid_departments
			// 
			this.grid_departments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_departments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_departments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_departments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_departments.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_departments.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_departments.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_departments.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grid_departments.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grid_departments.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.grid_departments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_departments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_departments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_departments.DisplayLayout.Override.CellPadding = 0;
			this.grid_departments.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_departments.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_departments.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_departments.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.grid_departments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_departments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_departments.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_departments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_departments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_departments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_departments.DisplayLayout.UseFixedHeaders = true;
			this.grid_departments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_departments.Location = new System.Drawing.Point(0, 0);
			this.grid_departments.Name = "grid_departments";
			this.grid_departments.Size = new System.Drawing.Size(621, 522);
			this.grid_departments.TabIndex = 6;
			this.grid_departments.Text = "ultraGrid1";
			this.grid_departments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_departments_InitializeLayout);
			this.grid_departments.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_departments_DoubleClickRow);
			this.grid_departments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_departments_KeyDown);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.gbSalgPrisKode);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(621, 522);
			// 
			// gbSalgPrisKode
			// 
			this.gbSalgPrisKode.Controls.Add(this.tb_name);
			this.gbSalgPrisKode.Controls.Add(this.tb_id);
			this.gbSalgPrisKode.Controls.Add(this.label1);
			this.gbSalgPrisKode.Controls.Add(this.label2);
			this.gbSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Top;
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbSalgPrisKode.HeaderAppearance = appearance2;
			this.gbSalgPrisKode.Location = new System.Drawing.Point(0, 0);
			this.gbSalgPrisKode.Name = "gbSalgPrisKode";
			this.gbSalgPrisKode.Size = new System.Drawing.Size(621, 266);
			this.gbSalgPrisKode.TabIndex = 558;
			this.gbSalgPrisKode.Text = "Position";
			// 
			// tb_name
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			this.tb_name.Appearance = appearance7;
			this.tb_name.BackColor = System.Drawing.Color.White;
			this.tb_name.Location = new System.Drawing.Point(89, 51);
			this.tb_name.Name = "tb_name";
			this.tb_name.ReadOnly = true;
			this.tb_name.Size = new System.Drawing.Size(180, 21);
			this.tb_name.TabIndex = 20;
			// 
			// tb_id
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			this.tb_id.Appearance = appearance10;
			this.tb_id.BackColor = System.Drawing.Color.White;
			this.tb_id.Enabled = false;
			this.tb_id.Location = new System.Drawing.Point(89, 24);
			this.tb_id.Name = "tb_id";
			this.tb_id.ReadOnly = true;
			this.tb_id.Size = new System.Drawing.Size(96, 21);
			this.tb_id.TabIndex = 10;
			this.tb_id.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Id";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Navn";
			// 
			// DebitorPrisKode_Fill_Panel.ClientArea
			// 
			this.DebitorPrisKode_Fill_Panel.ClientArea.Controls.Add(this.tcSalgPrisKode);
			this.DebitorPrisKode_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.DebitorPrisKode_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DebitorPrisKode_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			this.DebitorPrisKode_Fill_Panel.Name = "DebitorPrisKode_Fill_Panel";
			this.DebitorPrisKode_Fill_Panel.Size = new System.Drawing.Size(625, 548);
			this.DebitorPrisKode_Fill_Panel.TabIndex = 0;
			// 
			// tcSalgPrisKode
			// 
			this.tcSalgPrisKode.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl4);
			this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl6);
			this.tcSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcSalgPrisKode.Location = new System.Drawing.Point(0, 0);
			this.tcSalgPrisKode.Name = "tcSalgPrisKode";
			this.tcSalgPrisKode.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcSalgPrisKode.Size = new System.Drawing.Size(625, 548);
			this.tcSalgPrisKode.TabIndex = 12;
			ultraTab27.TabPage = this.ultraTabPageControl6;
			ultraTab27.Text = "Liste";
			ultraTab28.TabPage = this.ultraTabPageControl4;
			ultraTab28.Text = "Generelt";
			this.tcSalgPrisKode.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
									ultraTab27,
									ultraTab28});
			this.tcSalgPrisKode.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcSalgPrisKode_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(621, 522);
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Left
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Left";
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 548);
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Right
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(633, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Right";
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 548);
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Top
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Top";
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(641, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Bottom
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 603);
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Bottom";
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(641, 8);
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// add_departments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(641, 611);
			this.Controls.Add(this.DebitorPrisKode_Fill_Panel);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "add_departments";
			this.Text = "Lagerlokationer";
			this.Load += new System.EventHandler(this.add_departments_Load);
			this.Shown += new System.EventHandler(this.add_departments_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.add_departments_KeyDown);
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_departments)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).EndInit();
			this.gbSalgPrisKode.ResumeLayout(false);
			this.gbSalgPrisKode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tb_name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_id)).EndInit();
			this.DebitorPrisKode_Fill_Panel.ClientArea.ResumeLayout(false);
			this.DebitorPrisKode_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).EndInit();
			this.tcSalgPrisKode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.Misc.UltraPanel DebitorPrisKode_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinGrid.UltraGrid grid_departments;
		private Infragistics.Win.Misc.UltraGroupBox gbSalgPrisKode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_name;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_id;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcSalgPrisKode;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
	}
}
