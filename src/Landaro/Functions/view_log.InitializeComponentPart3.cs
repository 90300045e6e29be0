#pragma warning disable 1591

namespace Landaro.Functions
{
    partial class view_log
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // gridLogFilesDoneExport
            // 
            gridLogFilesDoneExport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneExport.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneExport.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneExport.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneExport.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneExport.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneExport.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneExport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneExport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneExport.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneExport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneExport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDoneExport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDoneExport.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDoneExport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDoneExport.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDoneExport.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDoneExport.Name = "gridLogFilesDoneExport";
            gridLogFilesDoneExport.Size = new System.Drawing.Size(976, 474);
            gridLogFilesDoneExport.TabIndex = 7;
            gridLogFilesDoneExport.Text = "ultraGrid1";
            gridLogFilesDoneExport.InitializeLayout += gridLogFilesDoneExport_InitializeLayout;
            gridLogFilesDoneExport.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(gridLogFilesDoneExport_InitializeRow);
            
            gridLogFilesDoneExport.AfterRowActivate += gridLogFilesDoneExport_AfterRowActivate;
            gridLogFilesDoneExport.DoubleClickRow += gridLogFilesDoneExport_DoubleClickRow;
            gridLogFilesDoneExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLogFilesDoneExport_MouseDown);

            // 
            // ultraTabPageControl13
            // 
            ultraTabPageControl13.Controls.Add(gridLogFilesDoneExport_detail);
            ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl13.Name = "ultraTabPageControl13";
            ultraTabPageControl13.Size = new System.Drawing.Size(976, 495);
            // 
            // gridLogFilesDoneExport_detail
            // 
            gridLogFilesDoneExport_detail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDoneExport_detail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDoneExport_detail.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDoneExport_detail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDoneExport_detail.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDoneExport_detail.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDoneExport_detail.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneExport_detail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDoneExport_detail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDoneExport_detail.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDoneExport_detail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDoneExport_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDoneExport_detail.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDoneExport_detail.Name = "gridLogFilesDoneExport_detail";
            gridLogFilesDoneExport_detail.Size = new System.Drawing.Size(976, 495);
            gridLogFilesDoneExport_detail.TabIndex = 8;
            gridLogFilesDoneExport_detail.Text = "ultraGrid1";
            gridLogFilesDoneExport_detail.InitializeLayout += gridLogFilesDoneExport_detail_InitializeLayout;
            //
            //ultraTabPageControl16
            //
            ultraTabPageControl16.Controls.Add(gridLogFilesDoneExport_detail_all);
            ultraTabPageControl16.Controls.Add(ultraGroupBox1);
            ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl16.Name = "ultraTabPageControl16";
            ultraTabPageControl16.Size = new System.Drawing.Size(976, 495);
            //
            // gridLogFilesDoneExport_detail_all
            //
            gridLogFilesDoneExport_detail_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDoneExport_detail_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail_all.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDoneExport_detail_all.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDoneExport_detail_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDoneExport_detail_all.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDoneExport_detail_all.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDoneExport_detail_all.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneExport_detail_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDoneExport_detail_all.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDoneExport_detail_all.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDoneExport_detail_all.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDoneExport_detail_all.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDoneExport_detail_all.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDoneExport_detail_all.Name = "gridLogFilesDoneExport_detail_all";
            gridLogFilesDoneExport_detail_all.Size = new System.Drawing.Size(976, 420);
            gridLogFilesDoneExport_detail_all.TabIndex = 9;
            gridLogFilesDoneExport_detail_all.Text = "ultraGrid1";
            gridLogFilesDoneExport_detail_all.InitializeLayout += gridLogFilesDoneExport_detail_all_InitializeLayout;
            gridLogFilesDoneExport_detail_all.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(gridLogFilesDoneExport_detail_all_InitializeRow);

            //
            // ultraGroupBox1
            //
            this.ultraGroupBox1.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type6);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type5);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type_other);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type_total_files);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type_total);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type24);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type10);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type3);
            this.ultraGroupBox1.Controls.Add(this.tb_r2a_e_count_type2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.HeaderAppearance.FontData.SizeInPoints = 10F;
            this.ultraGroupBox1.HeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 420);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(976, 75);
            this.ultraGroupBox1.TabIndex = 565;
            this.ultraGroupBox1.Text = "Informationer";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel20.Location = new System.Drawing.Point(446, 17);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel20.TabIndex = 21;
            this.ultraLabel20.Text = "Type 6";
            //
            // ultraLabel21
            // 
            this.ultraLabel21.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel21.Location = new System.Drawing.Point(363, 17);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel21.TabIndex = 20;
            this.ultraLabel21.Text = "Type 5";
            //
            // ultraLabel22
            // 
            this.ultraLabel22.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel22.Location = new System.Drawing.Point(280, 17);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel22.TabIndex = 19;
            this.ultraLabel22.Text = "Type 4";
            //
            // tb_r2a_e_count_type6
            //
            this.tb_r2a_e_count_type6.Location = new System.Drawing.Point(446, 37);
            this.tb_r2a_e_count_type6.Name = "tb_r2a_e_count_type6";
            this.tb_r2a_e_count_type6.ReadOnly = true;
            this.tb_r2a_e_count_type6.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type6.TabIndex = 18;
            //
            // tb_r2a_e_count_type5
            //
            this.tb_r2a_e_count_type5.Location = new System.Drawing.Point(363, 37);
            this.tb_r2a_e_count_type5.Name = "tb_r2a_e_count_type5";
            this.tb_r2a_e_count_type5.ReadOnly = true;
            this.tb_r2a_e_count_type5.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type5.TabIndex = 17;
            //
            // tb_r2a_e_count_type4
            //
            this.tb_r2a_e_count_type4.Location = new System.Drawing.Point(280, 37);
            this.tb_r2a_e_count_type4.Name = "tb_r2a_e_count_type4";
            this.tb_r2a_e_count_type4.ReadOnly = true;
            this.tb_r2a_e_count_type4.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type4.TabIndex = 16;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel8.Location = new System.Drawing.Point(695, 17);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel8.TabIndex = 15;
            this.ultraLabel8.Text = "Type ukendt";
            // 
            // tb_r2a_e_count_type_other
            //
            this.tb_r2a_e_count_type_other.Location = new System.Drawing.Point(695, 37);
            this.tb_r2a_e_count_type_other.Name = "tb_r2a_e_count_type_other";
            this.tb_r2a_e_count_type_other.ReadOnly = true;
            this.tb_r2a_e_count_type_other.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type_other.TabIndex = 14;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(893, 17);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel7.TabIndex = 13;
            this.ultraLabel7.Text = "Antal filer";
            // 
            // tb_r2a_e_count_type_total_files
            //
            this.tb_r2a_e_count_type_total_files.Location = new System.Drawing.Point(893, 37);
            this.tb_r2a_e_count_type_total_files.Name = "tb_r2a_e_count_type_total_files";
            this.tb_r2a_e_count_type_total_files.ReadOnly = true;
            this.tb_r2a_e_count_type_total_files.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type_total_files.TabIndex = 12;
            //
            // ultraLabel6
            //
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel6.TabIndex = 11;
            this.ultraLabel6.Text = "Summering af linjer";
            //
            // ultraLabel1
            //
            this.ultraLabel1.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel1.Location = new System.Drawing.Point(120, 17);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Type 2";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(778, 17);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Total";
            // 
            // tb_r2a_e_count_type_total
            //
            this.tb_r2a_e_count_type_total.Location = new System.Drawing.Point(778, 37);
            this.tb_r2a_e_count_type_total.Name = "tb_r2a_e_count_type_total";
            this.tb_r2a_e_count_type_total.ReadOnly = true;
            this.tb_r2a_e_count_type_total.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type_total.TabIndex = 8;
            // 
            // ultraLabel4
            //
            this.ultraLabel4.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel4.Location = new System.Drawing.Point(612, 17);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "Type 24";
            // 
            // ultraLabel3
            //
            this.ultraLabel3.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel3.Location = new System.Drawing.Point(529, 17);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Type 10";
            // 
            // ultraLabel2
            //
            this.ultraLabel2.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel2.Location = new System.Drawing.Point(197, 17);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Type 3";
            // 
            // tb_r2a_e_count_type24
            //
            this.tb_r2a_e_count_type24.Location = new System.Drawing.Point(612, 37);
            this.tb_r2a_e_count_type24.Name = "tb_r2a_e_count_type24";
            this.tb_r2a_e_count_type24.ReadOnly = true;
            this.tb_r2a_e_count_type24.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type24.TabIndex = 3;
            // 
            // tb_r2a_e_count_type10
            //
            this.tb_r2a_e_count_type10.Location = new System.Drawing.Point(529, 37);
            this.tb_r2a_e_count_type10.Name = "tb_r2a_e_count_type10";
            this.tb_r2a_e_count_type10.ReadOnly = true;
            this.tb_r2a_e_count_type10.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type10.TabIndex = 2;
            // 
            // tb_r2a_e_count_type3
            //
            this.tb_r2a_e_count_type3.Location = new System.Drawing.Point(197, 37);
            this.tb_r2a_e_count_type3.Name = "tb_r2a_e_count_type3";
            this.tb_r2a_e_count_type3.ReadOnly = true;
            this.tb_r2a_e_count_type3.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type3.TabIndex = 1;
            // 
            // tb_r2a_e_count_type2
            //
            this.tb_r2a_e_count_type2.Location = new System.Drawing.Point(114, 37);
            this.tb_r2a_e_count_type2.Name = "tb_r2a_e_count_type2";
            this.tb_r2a_e_count_type2.ReadOnly = true;
            this.tb_r2a_e_count_type2.Size = new System.Drawing.Size(77, 21);
            this.tb_r2a_e_count_type2.TabIndex = 0;
            // 
            // ultraTabPageControl14
            //
            this.ultraTabPageControl14.Controls.Add(gridLogFilesDoneImport);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(976, 474);
            // 
            // gridLogFilesDoneImport
            // 
            gridLogFilesDoneImport.ContextMenuStrip = this.contextMenuStrip1;
            gridLogFilesDoneImport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDoneImport.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDoneImport.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDoneImport.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDoneImport.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneImport.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneImport.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneImport.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneImport.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneImport.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneImport.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneImport.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneImport.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneImport.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneImport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneImport.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDoneImport.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDoneImport.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDoneImport.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDoneImport.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDoneImport.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDoneImport.Name = "gridLogFilesDoneImport";
            gridLogFilesDoneImport.Size = new System.Drawing.Size(976, 474);
            gridLogFilesDoneImport.TabIndex = 7;
            gridLogFilesDoneImport.Text = "ultraGrid1";
            gridLogFilesDoneImport.InitializeLayout += gridLogFilesDoneImport_InitializeLayout;
            gridLogFilesDoneImport.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(gridLogFilesDoneImport_InitializeRow);
            gridLogFilesDoneImport.AfterRowActivate += gridLogFilesDoneImport_AfterRowActivate;
            gridLogFilesDoneImport.DoubleClickRow += gridLogFilesDoneImport_DoubleClickRow;
            gridLogFilesDoneImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridLogFilesDoneImport_MouseDown);

            // 
            // ultraTabPageControl15
            // 
            ultraTabPageControl15.Controls.Add(gridLogFilesDoneImport_detail);
            ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl15.Name = "ultraTabPageControl15";
            ultraTabPageControl15.Size = new System.Drawing.Size(976, 495);
            // 
            // gridLogFilesDoneImport_detail
            // 
            gridLogFilesDoneImport_detail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDoneImport_detail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport_detail.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport_detail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDoneImport_detail.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDoneImport_detail.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDoneImport_detail.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneImport_detail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridLogFilesDoneImport_detail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridLogFilesDoneImport_detail.DisplayLayout.UseFixedHeaders = true;
            gridLogFilesDoneImport_detail.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridLogFilesDoneImport_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLogFilesDoneImport_detail.Location = new System.Drawing.Point(0, 0);
            gridLogFilesDoneImport_detail.Name = "gridLogFilesDoneImport_detail";
            gridLogFilesDoneImport_detail.Size = new System.Drawing.Size(976, 495);
            gridLogFilesDoneImport_detail.TabIndex = 8;
            gridLogFilesDoneImport_detail.Text = "ultraGrid1";
            gridLogFilesDoneImport_detail.InitializeLayout += gridLogFilesDoneImport_detail_InitializeLayout;
            //
            // ultraTabPageControl17
            //
            ultraTabPageControl17.Controls.Add(gridLogFilesDoneImport_detail_all);
            ultraTabPageControl17.Controls.Add(ultraGroupBox2);
            ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl17.Name = "ultraTabPageControl17";
            ultraTabPageControl17.Size = new System.Drawing.Size(976, 495);
            // 
            // gridLogFilesDoneImport_detail_all
            // 
            gridLogFilesDoneImport_detail_all.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridLogFilesDoneImport_detail_all.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail_all.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport_detail_all.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            gridLogFilesDoneImport_detail_all.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridLogFilesDoneImport_detail_all.DisplayLayout.GroupByBox.Hidden = true;
            gridLogFilesDoneImport_detail_all.DisplayLayout.MaxColScrollRegions = 1;
            gridLogFilesDoneImport_detail_all.DisplayLayout.MaxRowScrollRegions = 1;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.CellPadding = 0;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridLogFilesDoneImport_detail_all.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridLogFilesDoneImport_detail_all.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        }
        #endregion
    }
}

#pragma warning restore 1591
