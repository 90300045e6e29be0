/*
 * Lays out two panels of read-only count boxes, one per type, and configures three filterable,
 * non-editable grids wired to event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class view_log : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            ultraGroupBox3.Controls.Add(this.ultraLabel25);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type6);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type5);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type4);
            ultraGroupBox3.Controls.Add(this.ultraLabel26);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type_other);
            ultraGroupBox3.Controls.Add(this.ultraLabel27);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type_total_files);
            ultraGroupBox3.Controls.Add(this.ultraLabel28);
            ultraGroupBox3.Controls.Add(this.ultraLabel29);
            ultraGroupBox3.Controls.Add(this.ultraLabel30);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type_total);
            ultraGroupBox3.Controls.Add(this.ultraLabel31);
            ultraGroupBox3.Controls.Add(this.ultraLabel32);
            ultraGroupBox3.Controls.Add(this.ultraLabel33);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type24);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type10);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type3);
            ultraGroupBox3.Controls.Add(this.tb_r2a_e_err_count_type2);
            ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            ultraGroupBox3.HeaderAppearance.FontData.SizeInPoints = 10F;
            ultraGroupBox3.HeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            ultraGroupBox3.Location = new System.Drawing.Point(0, 399);
            ultraGroupBox3.Name = "ultraGroupBox3";
            ultraGroupBox3.Size = new System.Drawing.Size(976, 75);
            ultraGroupBox3.TabIndex = 567;
            ultraGroupBox3.Text = "Informationer";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel23.Location = new System.Drawing.Point(446, 17);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel23.TabIndex = 21;
            this.ultraLabel23.Text = "Type 6";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel24.Location = new System.Drawing.Point(363, 17);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel24.TabIndex = 20;
            this.ultraLabel24.Text = "Type 5";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel25.Location = new System.Drawing.Point(280, 17);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel25.TabIndex = 19;
            this.ultraLabel25.Text = "Type 4";
            // 
            // tb_r2a_e_err_count_type6
            // 
            this.tb_r2a_e_err_count_type6.Location = new System.Drawing.Point(446, 37);
            this.tb_r2a_e_err_count_type6.Name = "tb_r2a_e_err_count_type6";
            this.tb_r2a_e_err_count_type6.ReadOnly = true;
            this.tb_r2a_e_err_count_type6.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type6.TabIndex = 18;
            // 
            // tb_r2a_e_err_count_type5
            // 
            this.tb_r2a_e_err_count_type5.Location = new System.Drawing.Point(363, 37);
            this.tb_r2a_e_err_count_type5.Name = "tb_r2a_e_err_count_type5";
            this.tb_r2a_e_err_count_type5.ReadOnly = true;
            this.tb_r2a_e_err_count_type5.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type5.TabIndex = 17;
            // 
            // tb_r2a_e_err_count_type4
            // 
            this.tb_r2a_e_err_count_type4.Location = new System.Drawing.Point(280, 37);
            this.tb_r2a_e_err_count_type4.Name = "tb_r2a_e_err_count_type4";
            this.tb_r2a_e_err_count_type4.ReadOnly = true;
            this.tb_r2a_e_err_count_type4.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type4.TabIndex = 16;
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel26.Location = new System.Drawing.Point(695, 17);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel26.TabIndex = 15;
            this.ultraLabel26.Text = "Type ukendt";
            // 
            // tb_r2a_e_err_count_type_other
            // 
            this.tb_r2a_e_err_count_type_other.Location = new System.Drawing.Point(695, 37);
            this.tb_r2a_e_err_count_type_other.Name = "tb_r2a_e_err_count_type_other";
            this.tb_r2a_e_err_count_type_other.ReadOnly = true;
            this.tb_r2a_e_err_count_type_other.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type_other.TabIndex = 14;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(893, 17);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel27.TabIndex = 13;
            this.ultraLabel27.Text = "Antal filer";
            // 
            // tb_r2a_e_err_count_type_total_files
            // 
            this.tb_r2a_e_err_count_type_total_files.Location = new System.Drawing.Point(893, 37);
            this.tb_r2a_e_err_count_type_total_files.Name = "tb_r2a_e_err_count_type_total_files";
            this.tb_r2a_e_err_count_type_total_files.ReadOnly = true;
            this.tb_r2a_e_err_count_type_total_files.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type_total_files.TabIndex = 12;
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel28.TabIndex = 11;
            this.ultraLabel28.Text = "Summering af linjer";
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel29.Location = new System.Drawing.Point(120, 17);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel29.TabIndex = 10;
            this.ultraLabel29.Text = "Type 2";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(778, 17);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel30.TabIndex = 9;
            this.ultraLabel30.Text = "Total";
            // 
            // tb_r2a_e_err_count_type_total
            // 
            this.tb_r2a_e_err_count_type_total.Location = new System.Drawing.Point(778, 37);
            this.tb_r2a_e_err_count_type_total.Name = "tb_r2a_e_err_count_type_total";
            this.tb_r2a_e_err_count_type_total.ReadOnly = true;
            this.tb_r2a_e_err_count_type_total.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type_total.TabIndex = 8;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel31.Location = new System.Drawing.Point(612, 17);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel31.TabIndex = 7;
            this.ultraLabel31.Text = "Type 24";
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel32.Location = new System.Drawing.Point(529, 17);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel32.TabIndex = 6;
            this.ultraLabel32.Text = "Type 10";
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel33.Location = new System.Drawing.Point(197, 17);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel33.TabIndex = 5;
            this.ultraLabel33.Text = "Type 3";
            // 
            // tb_r2a_e_err_count_type24
            // 
            this.tb_r2a_e_err_count_type24.Location = new System.Drawing.Point(612, 37);
            this.tb_r2a_e_err_count_type24.Name = "tb_r2a_e_err_count_type24";
            this.tb_r2a_e_err_count_type24.ReadOnly = true;
            this.tb_r2a_e_err_count_type24.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type24.TabIndex = 3;
            // 
            // tb_r2a_e_err_count_type10
            // 
            this.tb_r2a_e_err_count_type10.Location = new System.Drawing.Point(529, 37);
            this.tb_r2a_e_err_count_type10.Name = "tb_r2a_e_err_count_type10";
            this.tb_r2a_e_err_count_type10.ReadOnly = true;
            this.tb_r2a_e_err_count_type10.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type10.TabIndex = 2;
            // 
            // tb_r2a_e_err_count_type3
            // 
            this.tb_r2a_e_err_count_type3.Location = new System.Drawing.Point(197, 37);
            this.tb_r2a_e_err_count_type3.Name = "tb_r2a_e_err_count_type3";
            this.tb_r2a_e_err_count_type3.ReadOnly = true;
            this.tb_r2a_e_err_count_type3.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type3.TabIndex = 1;
            // 
            // tb_r2a_e_err_count_type2
            // 
            this.tb_r2a_e_err_count_type2.Location = new System.Drawing.Point(114, 37);
            this.tb_r2a_e_err_count_type2.Name = "tb_r2a_e_err_count_type2";
            this.tb_r2a_e_err_count_type2.ReadOnly = true;
            this.tb_r2a_e_err_count_type2.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_err_count_type2.TabIndex = 0;

            this.ultraTabPageControl8.Controls.Add(this.gridLogFilesErrorImport);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(976, 474);

            this.gridLogFilesErrorImport.ContextMenuStrip = this.contextMenuStrip1;
            this.gridLogFilesErrorImport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLogFilesErrorImport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.gridLogFilesErrorImport.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLogFilesErrorImport.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLogFilesErrorImport.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridLogFilesErrorImport.DisplayLayout.Override.CellPadding = 0;
            this.gridLogFilesErrorImport.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridLogFilesErrorImport.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridLogFilesErrorImport.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridLogFilesErrorImport.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridLogFilesErrorImport.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridLogFilesErrorImport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridLogFilesErrorImport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLogFilesErrorImport.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridLogFilesErrorImport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridLogFilesErrorImport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLogFilesErrorImport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLogFilesErrorImport.DisplayLayout.UseFixedHeaders = true;
            this.gridLogFilesErrorImport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLogFilesErrorImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogFilesErrorImport.Location = new System.Drawing.Point(0, 0);
            this.gridLogFilesErrorImport.Name = "gridLogFilesErrorImport";
            this.gridLogFilesErrorImport.Size = new System.Drawing.Size(976, 474);
            this.gridLogFilesErrorImport.TabIndex = 7;
            this.gridLogFilesErrorImport.Text = "ultraGrid1";
            this.gridLogFilesErrorImport.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorImport_InitializeLayout);
            this.gridLogFilesErrorImport.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesErrorImport_InitializeRow);
            this.gridLogFilesErrorImport.AfterRowActivate += new System.EventHandler(this.gridLogFilesErrorImport_AfterRowActivate);
            this.gridLogFilesErrorImport.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridLogFilesErrorImport_DoubleClickRow);
            this.gridLogFilesErrorImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLogFilesErrorImport_MouseDown);

            this.ultraTabPageControl9.Controls.Add(this.gridLogFilesErrorImport_detail);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(976, 495);

            this.gridLogFilesErrorImport_detail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLogFilesErrorImport_detail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport_detail.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport_detail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.gridLogFilesErrorImport_detail.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLogFilesErrorImport_detail.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLogFilesErrorImport_detail.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.CellPadding = 0;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridLogFilesErrorImport_detail.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridLogFilesErrorImport_detail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLogFilesErrorImport_detail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLogFilesErrorImport_detail.DisplayLayout.UseFixedHeaders = true;
            this.gridLogFilesErrorImport_detail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLogFilesErrorImport_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogFilesErrorImport_detail.Location = new System.Drawing.Point(0, 0);
            this.gridLogFilesErrorImport_detail.Name = "gridLogFilesErrorImport_detail";
            this.gridLogFilesErrorImport_detail.Size = new System.Drawing.Size(976, 495);
            this.gridLogFilesErrorImport_detail.TabIndex = 8;
            this.gridLogFilesErrorImport_detail.Text = "ultraGrid1";
            this.gridLogFilesErrorImport_detail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorImport_detail_InitializeLayout);

            this.ultraTabPageControl18.Controls.Add(this.gridLogFilesErrorImport_detail_all);
            this.ultraTabPageControl18.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(976, 495);

            this.gridLogFilesErrorImport_detail_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.CellPadding = 0;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.UseFixedHeaders = true;
            this.gridLogFilesErrorImport_detail_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLogFilesErrorImport_detail_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogFilesErrorImport_detail_all.Location = new System.Drawing.Point(0, 0);
            this.gridLogFilesErrorImport_detail_all.Name = "gridLogFilesErrorImport_detail_all";
            this.gridLogFilesErrorImport_detail_all.Size = new System.Drawing.Size(976, 420);
            this.gridLogFilesErrorImport_detail_all.TabIndex = 566;
            this.gridLogFilesErrorImport_detail_all.Text = "ultraGrid1";
            this.gridLogFilesErrorImport_detail_all.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLogFilesErrorImport_detail_all_InitializeLayout);
            this.gridLogFilesErrorImport_detail_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLogFilesErrorImport_detail_all_InitializeRow);

            this.ultraGroupBox4.Controls.Add(this.ultraLabel34);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel35);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel36);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type6);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type5);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type4);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel37);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type_other);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel38);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type_total_files);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel39);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel40);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel41);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type_total);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel42);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel43);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel44);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type24);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type10);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type3);
            this.ultraGroupBox4.Controls.Add(this.tb_a2r_i_err_count_type2);
            this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox4.HeaderAppearance.FontData.SizeInPoints = 10F;
            this.ultraGroupBox4.HeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox4.Location = new System.Drawing.Point(0, 420);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(976, 75);
            this.ultraGroupBox4.TabIndex = 567;
            this.ultraGroupBox4.Text = "Informationer";

            this.ultraLabel34.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel34.Location = new System.Drawing.Point(446, 17);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel34.TabIndex = 21;
            this.ultraLabel34.Text = "Type 6";

            this.ultraLabel35.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel35.Location = new System.Drawing.Point(363, 17);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel35.TabIndex = 20;
            this.ultraLabel35.Text = "Type 5";

            this.ultraLabel36.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel36.Location = new System.Drawing.Point(280, 17);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel36.TabIndex = 19;
            this.ultraLabel36.Text = "Type 4";

            this.tb_a2r_i_err_count_type6.Location = new System.Drawing.Point(446, 37);
            this.tb_a2r_i_err_count_type6.Name = "tb_a2r_i_err_count_type6";
            this.tb_a2r_i_err_count_type6.ReadOnly = true;
            this.tb_a2r_i_err_count_type6.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type6.TabIndex = 18;

            this.tb_a2r_i_err_count_type5.Location = new System.Drawing.Point(363, 37);
            this.tb_a2r_i_err_count_type5.Name = "tb_a2r_i_err_count_type5";
            this.tb_a2r_i_err_count_type5.ReadOnly = true;
            this.tb_a2r_i_err_count_type5.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type5.TabIndex = 17;

            this.tb_a2r_i_err_count_type4.Location = new System.Drawing.Point(280, 37);
            this.tb_a2r_i_err_count_type4.Name = "tb_a2r_i_err_count_type4";
            this.tb_a2r_i_err_count_type4.ReadOnly = true;
            this.tb_a2r_i_err_count_type4.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type4.TabIndex = 16;

            this.ultraLabel37.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel37.Location = new System.Drawing.Point(695, 17);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel37.TabIndex = 15;
            this.ultraLabel37.Text = "Type ukendt";

            this.tb_a2r_i_err_count_type_other.Location = new System.Drawing.Point(695, 37);
            this.tb_a2r_i_err_count_type_other.Name = "tb_a2r_i_err_count_type_other";
            this.tb_a2r_i_err_count_type_other.ReadOnly = true;
            this.tb_a2r_i_err_count_type_other.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type_other.TabIndex = 14;

            this.ultraLabel38.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel38.Location = new System.Drawing.Point(893, 17);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel38.TabIndex = 13;
            this.ultraLabel38.Text = "Antal filer";

            this.tb_a2r_i_err_count_type_total_files.Location = new System.Drawing.Point(893, 37);
            this.tb_a2r_i_err_count_type_total_files.Name = "tb_a2r_i_err_count_type_total_files";
            this.tb_a2r_i_err_count_type_total_files.ReadOnly = true;
            this.tb_a2r_i_err_count_type_total_files.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type_total_files.TabIndex = 12;

            this.ultraLabel39.AutoSize = true;
            this.ultraLabel39.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel39.TabIndex = 11;
            this.ultraLabel39.Text = "Summering af linjer";

            this.ultraLabel40.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel40.Location = new System.Drawing.Point(120, 17);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel40.TabIndex = 10;
            this.ultraLabel40.Text = "Type 2";

            this.ultraLabel41.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel41.Location = new System.Drawing.Point(778, 17);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel41.TabIndex = 9;
            this.ultraLabel41.Text = "Total";

            this.tb_a2r_i_err_count_type_total.Location = new System.Drawing.Point(778, 37);
            this.tb_a2r_i_err_count_type_total.Name = "tb_a2r_i_err_count_type_total";
            this.tb_a2r_i_err_count_type_total.ReadOnly = true;
            this.tb_a2r_i_err_count_type_total.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type_total.TabIndex = 8;

            this.ultraLabel42.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel42.Location = new System.Drawing.Point(612, 17);
            this.ultraLabel42.Name = "ultraLabel42";
            this.ultraLabel42.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel42.TabIndex = 7;
            this.ultraLabel42.Text = "Type 24";

            this.ultraLabel43.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel43.Location = new System.Drawing.Point(529, 17);
            this.ultraLabel43.Name = "ultraLabel43";
            this.ultraLabel43.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel43.TabIndex = 6;
            this.ultraLabel43.Text = "Type 10";

            this.ultraLabel44.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel44.Location = new System.Drawing.Point(197, 17);
            this.ultraLabel44.Name = "ultraLabel44";
            this.ultraLabel44.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel44.TabIndex = 5;
            this.ultraLabel44.Text = "Type 3";

            this.tb_a2r_i_err_count_type24.Location = new System.Drawing.Point(612, 37);
            this.tb_a2r_i_err_count_type24.Name = "tb_a2r_i_err_count_type24";
            this.tb_a2r_i_err_count_type24.ReadOnly = true;
            this.tb_a2r_i_err_count_type24.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type24.TabIndex = 3;

            this.tb_a2r_i_err_count_type10.Location = new System.Drawing.Point(529, 37);
            this.tb_a2r_i_err_count_type10.Name = "tb_a2r_i_err_count_type10";
            this.tb_a2r_i_err_count_type10.ReadOnly = true;
            this.tb_a2r_i_err_count_type10.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type10.TabIndex = 2;

            this.tb_a2r_i_err_count_type3.Location = new System.Drawing.Point(197, 37);
            this.tb_a2r_i_err_count_type3.Name = "tb_a2r_i_err_count_type3";
            this.tb_a2r_i_err_count_type3.ReadOnly = true;
            this.tb_a2r_i_err_count_type3.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type3.TabIndex = 1;

            this.tb_a2r_i_err_count_type2.Location = new System.Drawing.Point(114, 37);
            this.tb_a2r_i_err_count_type2.Name = "tb_a2r_i_err_count_type2";
            this.tb_a2r_i_err_count_type2.ReadOnly = true;
            this.tb_a2r_i_err_count_type2.Size = new System.Drawing.Size(77, 21);
            this.tb_a2r_i_err_count_type2.TabIndex = 0;
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.gridLogFilesDoneExport);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(976, 474);
            //
            // gridLogFilesDoneExport
            // 
            this.gridLogFilesDoneExport.ContextMenuStrip = this.contextMenuStrip1;
            this.gridLogFilesDoneExport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLogFilesDoneExport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogFilesDoneExport.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridLogFilesDoneExport.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridLogFilesDoneExport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.gridLogFilesDoneExport.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLogFilesDoneExport.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLogFilesDoneExport.DisplayLayout.MaxRowScrollRegions = 1;
        }
    }
}
