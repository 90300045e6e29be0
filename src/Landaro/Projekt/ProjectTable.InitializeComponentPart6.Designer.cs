namespace Landaro.Projekt
{
    public partial class ProjectTable : System.Windows.Forms.Form
    {
        #region InitializeComponent

        private void InitializeComponentPart6()
        {
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectTable));
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            this.tb_proj_BundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_BundRabatPct.Location = new System.Drawing.Point(171, 19);
            this.tb_proj_BundRabatPct.Name = "tb_proj_BundRabatPct";
            this.tb_proj_BundRabatPct.Size = new System.Drawing.Size(86, 19);
            this.tb_proj_BundRabatPct.TabIndex = 16;
            this.tb_proj_BundRabatPct.TabStop = false;
            this.tb_proj_BundRabatPct.Text = "0.00";
            this.tb_proj_BundRabatPct.Leave += new System.EventHandler(this.tb_proj_BundRabatPct_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(168, 3);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 12;
            this.label36.Text = "Slutrabat %";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(260, 3);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Gebyr u/moms";


            //
            // TabPage_budget
            //
            this.TabPage_budget.Controls.Add(this.grid_proj_budget_invoice);
            this.TabPage_budget.Controls.Add(this.pBudgetInvoiceLinjer);
            this.TabPage_budget.Controls.Add(this.grid_proj_budget);
            this.TabPage_budget.Controls.Add(this.pBudgetMaterialeLinjer);
            this.TabPage_budget.Enabled = false;
            this.TabPage_budget.Location = new System.Drawing.Point(-10000, -10000);
            this.TabPage_budget.Name = "TabPage_budget";
            this.TabPage_budget.Size = new System.Drawing.Size(1310, 636);
            // 
            // grid_proj_budget_invoice
            // 
            this.grid_proj_budget_invoice.AllowDrop = true;
            this.grid_proj_budget_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_proj_budget_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_budget_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_budget_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_budget_invoice.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_proj_budget_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_proj_budget_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_proj_budget_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_budget_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_budget_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_budget_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_proj_budget_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_proj_budget_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_proj_budget_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_proj_budget_invoice.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_proj_budget_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_proj_budget_invoice.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_proj_budget_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_proj_budget_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_proj_budget_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_proj_budget_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_proj_budget_invoice.Location = new System.Drawing.Point(0, 343);
            this.grid_proj_budget_invoice.Name = "grid_proj_budget_invoice";
            this.grid_proj_budget_invoice.Size = new System.Drawing.Size(1310, 293);
            this.grid_proj_budget_invoice.TabIndex = 572;
            this.grid_proj_budget_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_proj_budget_invoice_InitializeLayout);
            this.grid_proj_budget_invoice.AfterRowActivate += new System.EventHandler(this.grid_proj_budget_invoice_AfterRowActivate);
            this.grid_proj_budget_invoice.AfterRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventHandler(this.grid_proj_budget_invoice_AfterRowEditTemplateClosed);
            this.grid_proj_budget_invoice.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.grid_proj_budget_invoice_AfterRowEditTemplateDisplayed);
            this.grid_proj_budget_invoice.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.grid_proj_budget_invoice_BeforeRowEditTemplateDisplayed);
            this.grid_proj_budget_invoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_proj_budget_invoice_KeyDown);
            // 
            // pBudgetInvoiceLinjer
            // 
            this.pBudgetInvoiceLinjer.Controls.Add(this.label31);
            this.pBudgetInvoiceLinjer.Controls.Add(this.label21);
            this.pBudgetInvoiceLinjer.Controls.Add(this.tbTotalInvoice);
            this.pBudgetInvoiceLinjer.Controls.Add(this.label19);
            this.pBudgetInvoiceLinjer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBudgetInvoiceLinjer.Location = new System.Drawing.Point(0, 308);
            this.pBudgetInvoiceLinjer.Name = "pBudgetInvoiceLinjer";
            this.pBudgetInvoiceLinjer.Size = new System.Drawing.Size(1310, 35);
            this.pBudgetInvoiceLinjer.TabIndex = 573;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(440, 10);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(272, 13);
            this.label31.TabIndex = 1034;
            this.label31.Text = "Bemærk: Alle Aconto/Fakture linjer angives uden moms.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label21.Location = new System.Drawing.Point(223, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 13);
            this.label21.TabIndex = 1033;
            this.label21.Text = "Sammentælling";
            // 
            // tbTotalInvoice
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.FontData.BoldAsString = "False";
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            this.tbTotalInvoice.Appearance = appearance6;
            this.tbTotalInvoice.BackColor = System.Drawing.Color.White;
            this.tbTotalInvoice.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotalInvoice.Enabled = false;
            this.tbTotalInvoice.Location = new System.Drawing.Point(306, 7);
            this.tbTotalInvoice.Name = "tbTotalInvoice";
            this.tbTotalInvoice.Size = new System.Drawing.Size(128, 19);
            this.tbTotalInvoice.TabIndex = 1032;
            this.tbTotalInvoice.TabStop = false;
            this.tbTotalInvoice.Text = "0.00";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(190, 13);
            this.label19.TabIndex = 1029;
            this.label19.Text = "Projekt budget ( Aconto/Fakture linjer )";
            // 
            // grid_proj_budget
            // 
            this.grid_proj_budget.AllowDrop = true;
            this.grid_proj_budget.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_proj_budget.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_budget.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_budget.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_budget.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_proj_budget.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_proj_budget.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_proj_budget.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_budget.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_budget.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_budget.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_proj_budget.DisplayLayout.Override.CellPadding = 0;
            this.grid_proj_budget.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_proj_budget.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_proj_budget.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_proj_budget.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_proj_budget.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_proj_budget.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_proj_budget.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_proj_budget.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_proj_budget.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid_proj_budget.Location = new System.Drawing.Point(0, 35);
            this.grid_proj_budget.Name = "grid_proj_budget";
            this.grid_proj_budget.Size = new System.Drawing.Size(1310, 273);
            this.grid_proj_budget.TabIndex = 569;
            this.grid_proj_budget.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_proj_budget_InitializeLayout);
            this.grid_proj_budget.AfterRowActivate += new System.EventHandler(this.grid_proj_budget_AfterRowActivate);
            this.grid_proj_budget.AfterRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventHandler(this.grid_proj_budget_AfterRowEditTemplateClosed);
            this.grid_proj_budget.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.grid_proj_budget_AfterRowEditTemplateDisplayed);
            this.grid_proj_budget.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.grid_proj_budget_BeforeRowEditTemplateDisplayed);
            this.grid_proj_budget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_proj_budget_KeyDown);
            // 
            // pBudgetMaterialeLinjer
            // 
            this.pBudgetMaterialeLinjer.Controls.Add(this.label24);
            this.pBudgetMaterialeLinjer.Controls.Add(this.label20);
            this.pBudgetMaterialeLinjer.Controls.Add(this.tbTotalMateriale);
            this.pBudgetMaterialeLinjer.Controls.Add(this.label18);
            this.pBudgetMaterialeLinjer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBudgetMaterialeLinjer.Location = new System.Drawing.Point(0, 0);
            this.pBudgetMaterialeLinjer.Name = "pBudgetMaterialeLinjer";
            this.pBudgetMaterialeLinjer.Size = new System.Drawing.Size(1310, 35);
            this.pBudgetMaterialeLinjer.TabIndex = 570;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(440, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(300, 13);
            this.label24.TabIndex = 1032;
            this.label24.Text = "Bemærk: Alle Materiale/Time linjer skal angives som kostpriser";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label20.Location = new System.Drawing.Point(223, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 13);
            this.label20.TabIndex = 1031;
            this.label20.Text = "Sammentælling";
            // 
            // tbTotalMateriale
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.FontData.BoldAsString = "False";
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            appearance5.TextHAlignAsString = "Right";
            this.tbTotalMateriale.Appearance = appearance5;
            this.tbTotalMateriale.BackColor = System.Drawing.Color.White;
            this.tbTotalMateriale.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotalMateriale.Enabled = false;
            this.tbTotalMateriale.Location = new System.Drawing.Point(306, 7);
            this.tbTotalMateriale.Name = "tbTotalMateriale";
            this.tbTotalMateriale.Size = new System.Drawing.Size(128, 19);
            this.tbTotalMateriale.TabIndex = 1030;
            this.tbTotalMateriale.TabStop = false;
            this.tbTotalMateriale.Text = "0.00";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(186, 13);
            this.label18.TabIndex = 1029;
            this.label18.Text = "Projekt budget ( Materiale/Time linjer )";



            //
            // TabPage_task
            //
            this.TabPage_task.Controls.Add(this.grid_task_list);
            this.TabPage_task.Controls.Add(this.ultraTabControl1);
            this.TabPage_task.Enabled = false;
            this.TabPage_task.Location = new System.Drawing.Point(-10000, -10000);
            this.TabPage_task.Name = "TabPage_task";
            this.TabPage_task.Size = new System.Drawing.Size(1310, 636);
            // 
            // grid_task_list
            // 
            this.grid_task_list.AllowDrop = true;
            this.grid_task_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_task_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_task_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_task_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_task_list.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_task_list.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_task_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_task_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_task_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_task_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_task_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_task_list.DisplayLayout.Override.CellPadding = 0;
            this.grid_task_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_task_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_task_list.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_task_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_task_list.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_task_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_task_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_task_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_task_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_task_list.Location = new System.Drawing.Point(0, 229);
            this.grid_task_list.Name = "grid_task_list";
            this.grid_task_list.Size = new System.Drawing.Size(1310, 407);
            this.grid_task_list.TabIndex = 569;
            this.grid_task_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_task_list_InitializeLayout);
            this.grid_task_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_task_list_InitializeRow);
            this.grid_task_list.AfterRowActivate += new System.EventHandler(this.grid_task_list_AfterRowActivate);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.ultraTabControl1.Size = new System.Drawing.Size(1310, 229);
            this.ultraTabControl1.TabIndex = 565;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Arbejdsordre infomationer";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3});
            this.ultraTabControl1.TabStop = false;
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(1306, 203);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.grid_proj_invoice);
            this.ultraTabPageControl8.Controls.Add(this.panel1);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1310, 636);
            // 
            // grid_proj_invoice
            // 
            this.grid_proj_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_proj_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_invoice.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_proj_invoice.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_proj_invoice.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_proj_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_proj_invoice.DisplayLayout.Override.CellPadding = 0;
            this.grid_proj_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_proj_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_proj_invoice.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_proj_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_proj_invoice.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_proj_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_proj_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_proj_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_proj_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_proj_invoice.Location = new System.Drawing.Point(0, 0);
            this.grid_proj_invoice.Name = "grid_proj_invoice";
            this.grid_proj_invoice.Size = new System.Drawing.Size(1310, 554);
            this.grid_proj_invoice.TabIndex = 570;
            this.grid_proj_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_proj_invoice_InitializeLayout);
            this.grid_proj_invoice.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_proj_invoice_InitializeRow);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbFakturaAmountTotals);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 554);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1310, 82);
            this.panel1.TabIndex = 571;
            // 
            // gbFakturaAmountTotals
            // 
            appearance73.BackColor = System.Drawing.Color.LightGray;
            appearance73.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbFakturaAmountTotals.Appearance = appearance73;
            this.gbFakturaAmountTotals.Controls.Add(this.label16);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor7);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor1);
            this.gbFakturaAmountTotals.Controls.Add(this.label54);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor2);
            this.gbFakturaAmountTotals.Controls.Add(this.label55);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor3);
            this.gbFakturaAmountTotals.Controls.Add(this.label77);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor4);
            this.gbFakturaAmountTotals.Controls.Add(this.label97);
            this.gbFakturaAmountTotals.Controls.Add(this.ultraTextEditor5);
            this.gbFakturaAmountTotals.Controls.Add(this.label98);
            this.gbFakturaAmountTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance75.FontData.SizeInPoints = 10F;
            appearance75.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbFakturaAmountTotals.HeaderAppearance = appearance75;
            this.gbFakturaAmountTotals.Location = new System.Drawing.Point(0, 0);
            this.gbFakturaAmountTotals.Name = "gbFakturaAmountTotals";
            this.gbFakturaAmountTotals.Size = new System.Drawing.Size(1310, 82);
            this.gbFakturaAmountTotals.TabIndex = 566;
            this.gbFakturaAmountTotals.Text = "Projekt ( faktura totaler )";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label16.Location = new System.Drawing.Point(717, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 13);
            this.label16.TabIndex = 27;
            this.label16.Text = "Dækningsgrad";
            // 
            // ultraTextEditor7
            // 
            appearance72.BackColor = System.Drawing.Color.White;
            appearance72.BackColorDisabled = System.Drawing.Color.White;
            appearance72.FontData.BoldAsString = "False";
            appearance72.ForeColorDisabled = System.Drawing.Color.Black;
            appearance72.TextHAlignAsString = "Right";
            this.ultraTextEditor7.Appearance = appearance72;
            this.ultraTextEditor7.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor7.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor7.Enabled = false;
            this.ultraTextEditor7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor7.Location = new System.Drawing.Point(720, 45);
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            this.ultraTextEditor7.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor7.TabIndex = 26;
            this.ultraTextEditor7.TabStop = false;
            this.ultraTextEditor7.Text = "0.00";
            // 
            // ultraTextEditor1
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.White;
            appearance64.FontData.BoldAsString = "False";
            appearance64.ForeColorDisabled = System.Drawing.Color.Black;
            appearance64.TextHAlignAsString = "Right";
            this.ultraTextEditor1.Appearance = appearance64;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor1.Enabled = false;
            this.ultraTextEditor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor1.Location = new System.Drawing.Point(586, 45);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor1.TabIndex = 23;
            this.ultraTextEditor1.TabStop = false;
            this.ultraTextEditor1.Text = "0.00";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label54.Location = new System.Drawing.Point(583, 29);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(85, 13);
            this.label54.TabIndex = 22;
            this.label54.Text = "Dækningsbidrag";
            // 
            // ultraTextEditor2
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            appearance65.BackColorDisabled = System.Drawing.Color.White;
            appearance65.FontData.BoldAsString = "False";
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            appearance65.TextHAlignAsString = "Right";
            this.ultraTextEditor2.Appearance = appearance65;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor2.Enabled = false;
            this.ultraTextEditor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor2.Location = new System.Drawing.Point(452, 45);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor2.TabIndex = 21;
            this.ultraTextEditor2.TabStop = false;
            this.ultraTextEditor2.Text = "0.00";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label55.Location = new System.Drawing.Point(449, 29);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(90, 13);
            this.label55.TabIndex = 20;
            this.label55.Text = "Realiseret forbrug";
            // 
            // ultraTextEditor3
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            appearance66.BackColorDisabled = System.Drawing.Color.White;
            appearance66.FontData.BoldAsString = "False";
            appearance66.ForeColorDisabled = System.Drawing.Color.Black;
            appearance66.TextHAlignAsString = "Right";
            this.ultraTextEditor3.Appearance = appearance66;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor3.Enabled = false;
            this.ultraTextEditor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor3.Location = new System.Drawing.Point(286, 45);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor3.TabIndex = 19;
            this.ultraTextEditor3.TabStop = false;
            this.ultraTextEditor3.Text = "0.00";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label77.Location = new System.Drawing.Point(283, 29);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(118, 13);
            this.label77.TabIndex = 18;
            this.label77.Text = "Resterede fakturabeløb";
            // 
            // ultraTextEditor4
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColorDisabled = System.Drawing.Color.White;
            appearance67.FontData.BoldAsString = "False";
            appearance67.ForeColorDisabled = System.Drawing.Color.Black;
            appearance67.TextHAlignAsString = "Right";
            this.ultraTextEditor4.Appearance = appearance67;
            this.ultraTextEditor4.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor4.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor4.Enabled = false;
            this.ultraTextEditor4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor4.Location = new System.Drawing.Point(152, 45);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor4.TabIndex = 17;
            this.ultraTextEditor4.TabStop = false;
            this.ultraTextEditor4.Text = "0.00";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label97.Location = new System.Drawing.Point(149, 29);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(116, 13);
            this.label97.TabIndex = 16;
            this.label97.Text = "Realiseret fakturabeløb";
            // 
            // ultraTextEditor5
            // 
            appearance68.BackColor = System.Drawing.Color.White;
            appearance68.BackColorDisabled = System.Drawing.Color.White;
            appearance68.FontData.BoldAsString = "False";
            appearance68.ForeColorDisabled = System.Drawing.Color.Black;
            appearance68.TextHAlignAsString = "Right";
            this.ultraTextEditor5.Appearance = appearance68;
            this.ultraTextEditor5.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor5.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ultraTextEditor5.Enabled = false;
            this.ultraTextEditor5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor5.Location = new System.Drawing.Point(18, 45);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(128, 26);
            this.ultraTextEditor5.TabIndex = 15;
            this.ultraTextEditor5.TabStop = false;
            this.ultraTextEditor5.Text = "0.00";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label98.Location = new System.Drawing.Point(15, 29);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(107, 13);
            this.label98.TabIndex = 6;
            this.label98.Text = "Planlagt fakturabeløb";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.rowEditInvoiceTemLine);
            this.ultraTabPageControl6.Controls.Add(this.rowEditMateialeTemLine);
            this.ultraTabPageControl6.Controls.Add(this.ultraGridRowEditTemplate1);
            this.ultraTabPageControl6.Controls.Add(this.ultraCalculator1);
            this.ultraTabPageControl6.Controls.Add(this.rowEditTemplateLine);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1310, 636);
            // 
            // rowEditInvoiceTemLine
            // 
            appearance116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditInvoiceTemLine.Appearance = appearance116;
            this.rowEditInvoiceTemLine.AutoScroll = true;
            this.rowEditInvoiceTemLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rowEditInvoiceTemLine.BandHierarchyLevel = 0;
            this.rowEditInvoiceTemLine.BandKey = "";
            this.rowEditInvoiceTemLine.Controls.Add(this.ultraLabel10);
            this.rowEditInvoiceTemLine.Controls.Add(this.ultraLabel14);
            this.rowEditInvoiceTemLine.Controls.Add(this.ultraLabel15);
            this.rowEditInvoiceTemLine.Controls.Add(this.tbILQuantity);
            this.rowEditInvoiceTemLine.Controls.Add(this.buInvoiceSave);
            this.rowEditInvoiceTemLine.Controls.Add(this.buInvoiceCancel);
            this.rowEditInvoiceTemLine.Controls.Add(this.tbILAmount);
            this.rowEditInvoiceTemLine.Controls.Add(this.tbILArt);
            this.rowEditInvoiceTemLine.Controls.Add(this.tbILtext);
            this.rowEditInvoiceTemLine.DialogSettings.CancelButton = this.buInvoiceCancel;
            this.rowEditInvoiceTemLine.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.rowEditInvoiceTemLine.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("rowEditInvoiceTemLine.DialogSettings.Icon")));
            this.rowEditInvoiceTemLine.Location = new System.Drawing.Point(5, 287);
            this.rowEditInvoiceTemLine.Name = "rowEditInvoiceTemLine";
            this.rowEditInvoiceTemLine.Size = new System.Drawing.Size(1120, 80);
            this.rowEditInvoiceTemLine.TabIndex = 647;
            this.rowEditInvoiceTemLine.UseAppStyling = false;
            this.rowEditInvoiceTemLine.Visible = false;
            // 
            // ultraLabel10
            // 
            appearance117.BackColor = System.Drawing.Color.Transparent;
            appearance117.ForeColor = System.Drawing.Color.Red;
            appearance117.TextHAlignAsString = "Left";
            this.ultraLabel10.Appearance = appearance117;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(3, 52);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel10.TabIndex = 22;
            this.ultraLabel10.Tag = "F5";
            this.ultraLabel10.Text = "Fejlinfomation";
            this.ultraLabel10.UseAppStyling = false;
            this.ultraLabel10.Visible = false;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance118.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance118;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(981, 25);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel14.TabIndex = 20;
            this.ultraLabel14.Tag = "";
            this.ultraLabel14.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel14.UseAppStyling = false;
            // 
            // ultraLabel15
            // 
            appearance119.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance119;
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(0, 25);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(136, 12);
            this.ultraLabel15.TabIndex = 19;
            this.ultraLabel15.Tag = "";
            this.ultraLabel15.Text = "Tryk F3 = Gem, ESC  = Fortryd";
            this.ultraLabel15.UseAppStyling = false;
            // 
            // tbILQuantity
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BackColor2 = System.Drawing.Color.White;
            appearance25.BackColorDisabled = System.Drawing.Color.White;
            appearance25.BackColorDisabled2 = System.Drawing.Color.White;
            appearance25.TextHAlignAsString = "Right";
            this.tbILQuantity.Appearance = appearance25;
            this.tbILQuantity.BackColor = System.Drawing.Color.White;
            this.tbILQuantity.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbILQuantity.ColumnKey = "quantity";
            this.tbILQuantity.Location = new System.Drawing.Point(550, 0);
            this.tbILQuantity.Name = "tbILQuantity";
            this.tbILQuantity.Size = new System.Drawing.Size(150, 23);
            this.tbILQuantity.TabIndex = 6;
            this.tbILQuantity.Text = "Band or column does not exist.";
            this.tbILQuantity.UseAppStyling = false;
            this.tbILQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbILQuantity_KeyDown);
            // 
            // buInvoiceSave
            // 
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance37.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buInvoiceSave.Appearance = appearance37;
            this.buInvoiceSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorder3D;
            this.buInvoiceSave.Location = new System.Drawing.Point(646, 3);
            this.buInvoiceSave.Name = "buInvoiceSave";
            this.buInvoiceSave.Padding = new System.Drawing.Size(3, 0);
            this.buInvoiceSave.Size = new System.Drawing.Size(10, 10);
            this.buInvoiceSave.TabIndex = 16;
            this.buInvoiceSave.UseAppStyling = false;
            this.buInvoiceSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buInvoiceSave.Click += new System.EventHandler(this.buInvoiceSave_Click);
            this.buInvoiceSave.Enter += new System.EventHandler(this.buInvoiceSave_Enter);
            // 
            // buInvoiceCancel
            // 
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance38.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance38.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buInvoiceCancel.Appearance = appearance38;
            this.buInvoiceCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorder3D;
            this.buInvoiceCancel.Location = new System.Drawing.Point(662, 3);
            this.buInvoiceCancel.Name = "buInvoiceCancel";
            this.buInvoiceCancel.Padding = new System.Drawing.Size(3, 0);
            this.buInvoiceCancel.Size = new System.Drawing.Size(10, 10);
            this.buInvoiceCancel.TabIndex = 17;
            this.buInvoiceCancel.TabStop = false;
            this.buInvoiceCancel.Text = "Cancel";
            this.buInvoiceCancel.UseAppStyling = false;
            this.buInvoiceCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buInvoiceCancel.Click += new System.EventHandler(this.buInvoiceCancel_Click);
        }
        #endregion
    }
}
