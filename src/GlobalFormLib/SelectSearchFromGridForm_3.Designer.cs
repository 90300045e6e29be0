namespace GlobalFormLib
{
    partial class SelectSearchFromGridForm_3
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSearchFromGridForm_3));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.searchtext_method = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lbl_search_col10 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col9 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col8 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col7 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col6 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_search_col1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_search_col10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_search_col1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_alternativ_list = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromGridForm_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(734, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 110);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(734, 367);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridValgFrom.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(734, 367);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.searchtext_method);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.ClientArea.Controls.Add(this.btn_alternativ_list);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col10);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col9);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col8);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col7);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col6);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col5);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col4);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col3);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col2);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search_col1);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col10);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col9);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col8);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col7);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col6);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col5);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col4);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col3);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col2);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbx_search_col1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(734, 110);
            this.ultraPanel2.TabIndex = 1;
            // 
            // searchtext_method
            // 
            this.searchtext_method.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Starter med søgetekst";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Indeholder søgetekst";
            this.searchtext_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.searchtext_method.Location = new System.Drawing.Point(30, 3);
            this.searchtext_method.Name = "searchtext_method";
            this.searchtext_method.Size = new System.Drawing.Size(300, 20);
            this.searchtext_method.TabIndex = 110;
            this.searchtext_method.Text = "Starter med søgetekst";
            this.searchtext_method.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            // 
            // lbl_search_col10
            // 
            this.lbl_search_col10.Location = new System.Drawing.Point(312, 36);
            this.lbl_search_col10.Name = "lbl_search_col10";
            this.lbl_search_col10.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col10.TabIndex = 110;
            this.lbl_search_col10.Text = "ultraLabel13";
            this.lbl_search_col10.Visible = false;
            // 
            // lbl_search_col9
            // 
            this.lbl_search_col9.Location = new System.Drawing.Point(278, 35);
            this.lbl_search_col9.Name = "lbl_search_col9";
            this.lbl_search_col9.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col9.TabIndex = 109;
            this.lbl_search_col9.Text = "ultraLabel10";
            this.lbl_search_col9.Visible = false;
            // 
            // lbl_search_col8
            // 
            this.lbl_search_col8.Location = new System.Drawing.Point(244, 34);
            this.lbl_search_col8.Name = "lbl_search_col8";
            this.lbl_search_col8.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col8.TabIndex = 108;
            this.lbl_search_col8.Text = "ultraLabel11";
            this.lbl_search_col8.Visible = false;
            // 
            // lbl_search_col7
            // 
            this.lbl_search_col7.Location = new System.Drawing.Point(210, 34);
            this.lbl_search_col7.Name = "lbl_search_col7";
            this.lbl_search_col7.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col7.TabIndex = 107;
            this.lbl_search_col7.Text = "ultraLabel12";
            this.lbl_search_col7.Visible = false;
            // 
            // lbl_search_col6
            // 
            this.lbl_search_col6.Location = new System.Drawing.Point(176, 36);
            this.lbl_search_col6.Name = "lbl_search_col6";
            this.lbl_search_col6.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col6.TabIndex = 106;
            this.lbl_search_col6.Text = "ultraLabel7";
            this.lbl_search_col6.Visible = false;
            // 
            // lbl_search_col5
            // 
            this.lbl_search_col5.Location = new System.Drawing.Point(142, 35);
            this.lbl_search_col5.Name = "lbl_search_col5";
            this.lbl_search_col5.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col5.TabIndex = 105;
            this.lbl_search_col5.Text = "ultraLabel8";
            this.lbl_search_col5.Visible = false;
            // 
            // lbl_search_col4
            // 
            this.lbl_search_col4.Location = new System.Drawing.Point(108, 35);
            this.lbl_search_col4.Name = "lbl_search_col4";
            this.lbl_search_col4.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col4.TabIndex = 104;
            this.lbl_search_col4.Text = "ultraLabel9";
            this.lbl_search_col4.Visible = false;
            // 
            // lbl_search_col3
            // 
            this.lbl_search_col3.Location = new System.Drawing.Point(74, 35);
            this.lbl_search_col3.Name = "lbl_search_col3";
            this.lbl_search_col3.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col3.TabIndex = 103;
            this.lbl_search_col3.Text = "ultraLabel6";
            this.lbl_search_col3.Visible = false;
            // 
            // lbl_search_col2
            // 
            this.lbl_search_col2.Location = new System.Drawing.Point(40, 34);
            this.lbl_search_col2.Name = "lbl_search_col2";
            this.lbl_search_col2.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col2.TabIndex = 102;
            this.lbl_search_col2.Text = "ultraLabel5";
            this.lbl_search_col2.Visible = false;
            // 
            // lbl_search_col1
            // 
            this.lbl_search_col1.Location = new System.Drawing.Point(6, 34);
            this.lbl_search_col1.Name = "lbl_search_col1";
            this.lbl_search_col1.Size = new System.Drawing.Size(28, 13);
            this.lbl_search_col1.TabIndex = 101;
            this.lbl_search_col1.Text = "ultraLabel4";
            this.lbl_search_col1.Visible = false;
            // 
            // tbx_search_col10
            // 
            this.tbx_search_col10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col10.Location = new System.Drawing.Point(312, 50);
            this.tbx_search_col10.Name = "tbx_search_col10";
            this.tbx_search_col10.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col10.TabIndex = 100;
            this.tbx_search_col10.Visible = false;
            this.tbx_search_col10.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col10.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col9
            // 
            this.tbx_search_col9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col9.Location = new System.Drawing.Point(278, 50);
            this.tbx_search_col9.Name = "tbx_search_col9";
            this.tbx_search_col9.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col9.TabIndex = 90;
            this.tbx_search_col9.Visible = false;
            this.tbx_search_col9.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col9.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col8
            // 
            this.tbx_search_col8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col8.Location = new System.Drawing.Point(244, 50);
            this.tbx_search_col8.Name = "tbx_search_col8";
            this.tbx_search_col8.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col8.TabIndex = 80;
            this.tbx_search_col8.Visible = false;
            this.tbx_search_col8.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col8.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col7
            // 
            this.tbx_search_col7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col7.Location = new System.Drawing.Point(210, 50);
            this.tbx_search_col7.Name = "tbx_search_col7";
            this.tbx_search_col7.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col7.TabIndex = 70;
            this.tbx_search_col7.Visible = false;
            this.tbx_search_col7.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col7.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col6
            // 
            this.tbx_search_col6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col6.Location = new System.Drawing.Point(176, 50);
            this.tbx_search_col6.Name = "tbx_search_col6";
            this.tbx_search_col6.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col6.TabIndex = 60;
            this.tbx_search_col6.Visible = false;
            this.tbx_search_col6.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col6.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col5
            // 
            this.tbx_search_col5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col5.Location = new System.Drawing.Point(142, 50);
            this.tbx_search_col5.Name = "tbx_search_col5";
            this.tbx_search_col5.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col5.TabIndex = 50;
            this.tbx_search_col5.Visible = false;
            this.tbx_search_col5.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col5.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col4
            // 
            this.tbx_search_col4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col4.Location = new System.Drawing.Point(108, 50);
            this.tbx_search_col4.Name = "tbx_search_col4";
            this.tbx_search_col4.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col4.TabIndex = 40;
            this.tbx_search_col4.Visible = false;
            this.tbx_search_col4.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col4.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col3
            // 
            this.tbx_search_col3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col3.Location = new System.Drawing.Point(74, 50);
            this.tbx_search_col3.Name = "tbx_search_col3";
            this.tbx_search_col3.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col3.TabIndex = 30;
            this.tbx_search_col3.Visible = false;
            this.tbx_search_col3.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col3.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col2
            // 
            this.tbx_search_col2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col2.Location = new System.Drawing.Point(40, 50);
            this.tbx_search_col2.Name = "tbx_search_col2";
            this.tbx_search_col2.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col2.TabIndex = 20;
            this.tbx_search_col2.Visible = false;
            this.tbx_search_col2.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col2.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbx_search_col1
            // 
            this.tbx_search_col1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbx_search_col1.Location = new System.Drawing.Point(6, 50);
            this.tbx_search_col1.Name = "tbx_search_col1";
            this.tbx_search_col1.Size = new System.Drawing.Size(28, 24);
            this.tbx_search_col1.TabIndex = 10;
            this.tbx_search_col1.Visible = false;
            this.tbx_search_col1.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbx_search_col1.Enter += new System.EventHandler(this.tbx_enter);
            this.tbx_search_col1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(30, 50);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(334, 24);
            this.tbSearchText.TabIndex = 9;
            this.tbSearchText.Visible = false;
            this.tbSearchText.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.Enter += new System.EventHandler(this.tbx_enter);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // btn_alternativ_list
            // 
            this.btn_alternativ_list.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_alternativ_list.Location = new System.Drawing.Point(555, 9);
            this.btn_alternativ_list.Name = "btn_alternativ_list";
            this.btn_alternativ_list.Size = new System.Drawing.Size(142, 25);
            this.btn_alternativ_list.TabIndex = 115;
            this.btn_alternativ_list.Visible = false;
            this.btn_alternativ_list.Click += new System.EventHandler(this.btn_load_alternativ_list_Click);
            // 
            // ultraLabel1
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 20F;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(398, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(299, 31);
            this.ultraLabel1.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(4, 85);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(538, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(742, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(750, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(750, 8);
            // 
            // SelectSearchFromGridForm_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSearchFromGridForm_3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg fra listen";
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromGridForm_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_search_col1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col1;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col10;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col9;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col8;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col7;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col6;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col5;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col4;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_search_col3;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col10;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col9;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col8;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col7;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col6;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col5;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col4;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col3;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col2;
        private Infragistics.Win.Misc.UltraLabel lbl_search_col1;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet searchtext_method;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        public Infragistics.Win.Misc.UltraButton btn_alternativ_list;
    }
}
