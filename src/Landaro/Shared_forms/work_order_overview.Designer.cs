using System.Drawing;

namespace Landaro.Shared_forms
{
	public partial class work_order_overview : System.Windows.Forms.Form
	{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(work_order_overview));
            this.work_order_overview_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.Grid_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_list = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.JumpToWorkOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlBottom = new Infragistics.Win.Misc.UltraPanel();
            this.label104 = new System.Windows.Forms.Label();
            this.tbOpgBeskrivelse = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.PnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxSubTotalRest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTotalRest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxCostPriceRest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxSubTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxCostPrice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblTbxTotalRest = new Infragistics.Win.Misc.UltraLabel();
            this.LblSubTotalRest = new Infragistics.Win.Misc.UltraLabel();
            this.LblCostPriceRest = new Infragistics.Win.Misc.UltraLabel();
            this.LblTbxTotal = new Infragistics.Win.Misc.UltraLabel();
            this.LblSubTotal = new Infragistics.Win.Misc.UltraLabel();
            this.LblCostPrice = new Infragistics.Win.Misc.UltraLabel();
            this.TbxHoursExtraAdded = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTotalRemainingHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxRemainingHours = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxHoursEmployee = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxHoursCalculated = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxHoursEstimated = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblTotalRemainingHours = new Infragistics.Win.Misc.UltraLabel();
            this.LblHoursExtraAdded = new Infragistics.Win.Misc.UltraLabel();
            this.LblRemainingHours = new Infragistics.Win.Misc.UltraLabel();
            this.LblHoursEmployee = new Infragistics.Win.Misc.UltraLabel();
            this.LblHoursCalculated = new Infragistics.Win.Misc.UltraLabel();
            this.LblHoursEstimated = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.LvEmployees = new Infragistics.Win.UltraWinListView.UltraListView();
            this.GbOverviewOffer = new Infragistics.Win.Misc.UltraGroupBox();
            this.LvWorkOrderStatus = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnUpdList = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.TimerGridRefresh = new System.Windows.Forms.Timer(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Work_order_2024_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Work_order_2024_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Work_order_2024_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Work_order_2024_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.work_order_overview_Fill_Panel.ClientArea.SuspendLayout();
            this.work_order_overview_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_list)).BeginInit();
            this.context_menu_list.SuspendLayout();
            this.PnlBottom.ClientArea.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.PnlTop.ClientArea.SuspendLayout();
            this.PnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSubTotalRest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalRest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPriceRest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursExtraAdded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalRemainingHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRemainingHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursCalculated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEstimated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LvEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbOverviewOffer)).BeginInit();
            this.GbOverviewOffer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LvWorkOrderStatus)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // work_order_overview_Fill_Panel
            // 
            this.work_order_overview_Fill_Panel.ClientArea.Controls.Add(this.Grid_list);
            this.work_order_overview_Fill_Panel.ClientArea.Controls.Add(this.PnlBottom);
            this.work_order_overview_Fill_Panel.ClientArea.Controls.Add(this.PnlTop);
            this.work_order_overview_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.work_order_overview_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.work_order_overview_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.work_order_overview_Fill_Panel.Name = "work_order_overview_Fill_Panel";
            this.work_order_overview_Fill_Panel.Size = new System.Drawing.Size(1750, 737);
            this.work_order_overview_Fill_Panel.TabIndex = 0;
            // 
            // Grid_list
            // 
            this.Grid_list.AllowDrop = true;
            this.Grid_list.ContextMenuStrip = this.context_menu_list;
            this.Grid_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.Grid_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_list.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_list.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_list.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.Grid_list.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.Grid_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_list.DisplayLayout.Override.CellPadding = 0;
            this.Grid_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.Grid_list.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.Grid_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.Override.RowSelectorWidth = 45;
            this.Grid_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.Grid_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_list.Location = new System.Drawing.Point(0, 181);
            this.Grid_list.Name = "Grid_list";
            this.Grid_list.Size = new System.Drawing.Size(1750, 424);
            this.Grid_list.TabIndex = 568;
            this.Grid_list.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.Grid_list_AfterCellUpdate);
            this.Grid_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_list_InitializeLayout);
            this.Grid_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_list_InitializeRow);
            this.Grid_list.AfterRowActivate += new System.EventHandler(this.Grid_list_AfterRowActivate);
            this.Grid_list.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.Grid_list_AfterCellListCloseUp);
            this.Grid_list.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.Grid_list_BeforeColumnChooserDisplayed);
            this.Grid_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_list_KeyDown);
            this.Grid_list.Leave += new System.EventHandler(this.Grid_list_Leave);
            this.Grid_list.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Grid_list_MouseDoubleClick);
            this.Grid_list.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid_list_MouseDown);
            // 
            // context_menu_list
            // 
            this.context_menu_list.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_list.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.JumpToWorkOrder});
            this.context_menu_list.Name = "contextMenuStrip1";
            this.context_menu_list.Size = new System.Drawing.Size(172, 26);
            // 
            // JumpToWorkOrder
            // 
            this.JumpToWorkOrder.Name = "JumpToWorkOrder";
            this.JumpToWorkOrder.Size = new System.Drawing.Size(171, 22);
            this.JumpToWorkOrder.Tag = "";
            this.JumpToWorkOrder.Text = "Åben arbejdsordre";
            this.JumpToWorkOrder.Click += new System.EventHandler(this.JumpToWorkOrder_Click);
            // 
            // PnlBottom
            // 
            // 
            // PnlBottom.ClientArea
            // 
            this.PnlBottom.ClientArea.Controls.Add(this.label104);
            this.PnlBottom.ClientArea.Controls.Add(this.tbOpgBeskrivelse);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 605);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(1750, 132);
            this.PnlBottom.TabIndex = 2;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(4, 7);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(61, 13);
            this.label104.TabIndex = 5023;
            this.label104.Text = "Beskrivelse";
            // 
            // tbOpgBeskrivelse
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tbOpgBeskrivelse.Appearance = appearance1;
            this.tbOpgBeskrivelse.Location = new System.Drawing.Point(6, 23);
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgBeskrivelse.Size = new System.Drawing.Size(235, 103);
            this.tbOpgBeskrivelse.TabIndex = 5022;
            this.tbOpgBeskrivelse.Value = "";
            // 
            // PnlTop
            // 
            // 
            // PnlTop.ClientArea
            // 
            this.PnlTop.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.PnlTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.PnlTop.ClientArea.Controls.Add(this.GbOverviewOffer);
            this.PnlTop.ClientArea.Controls.Add(this.ultraPanel1);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1750, 181);
            this.PnlTop.TabIndex = 1;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.TbxSubTotalRest);
            this.ultraGroupBox2.Controls.Add(this.TbxTotalRest);
            this.ultraGroupBox2.Controls.Add(this.TbxCostPriceRest);
            this.ultraGroupBox2.Controls.Add(this.TbxTotal);
            this.ultraGroupBox2.Controls.Add(this.TbxSubTotal);
            this.ultraGroupBox2.Controls.Add(this.TbxCostPrice);
            this.ultraGroupBox2.Controls.Add(this.LblTbxTotalRest);
            this.ultraGroupBox2.Controls.Add(this.LblSubTotalRest);
            this.ultraGroupBox2.Controls.Add(this.LblCostPriceRest);
            this.ultraGroupBox2.Controls.Add(this.LblTbxTotal);
            this.ultraGroupBox2.Controls.Add(this.LblSubTotal);
            this.ultraGroupBox2.Controls.Add(this.LblCostPrice);
            this.ultraGroupBox2.Controls.Add(this.TbxHoursExtraAdded);
            this.ultraGroupBox2.Controls.Add(this.TbxTotalRemainingHours);
            this.ultraGroupBox2.Controls.Add(this.TbxRemainingHours);
            this.ultraGroupBox2.Controls.Add(this.TbxHoursEmployee);
            this.ultraGroupBox2.Controls.Add(this.TbxHoursCalculated);
            this.ultraGroupBox2.Controls.Add(this.TbxHoursEstimated);
            this.ultraGroupBox2.Controls.Add(this.LblTotalRemainingHours);
            this.ultraGroupBox2.Controls.Add(this.LblHoursExtraAdded);
            this.ultraGroupBox2.Controls.Add(this.LblRemainingHours);
            this.ultraGroupBox2.Controls.Add(this.LblHoursEmployee);
            this.ultraGroupBox2.Controls.Add(this.LblHoursCalculated);
            this.ultraGroupBox2.Controls.Add(this.LblHoursEstimated);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox2.Location = new System.Drawing.Point(598, 33);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(865, 148);
            this.ultraGroupBox2.TabIndex = 5043;
            this.ultraGroupBox2.Text = "Totaler";
            // 
            // TbxSubTotalRest
            // 
            appearance2.TextHAlignAsString = "Right";
            this.TbxSubTotalRest.Appearance = appearance2;
            this.TbxSubTotalRest.Location = new System.Drawing.Point(765, 71);
            this.TbxSubTotalRest.Name = "TbxSubTotalRest";
            this.TbxSubTotalRest.ReadOnly = true;
            this.TbxSubTotalRest.Size = new System.Drawing.Size(90, 21);
            this.TbxSubTotalRest.TabIndex = 63;
            this.TbxSubTotalRest.TabStop = false;
            this.TbxSubTotalRest.Text = "0.00";
            // 
            // TbxTotalRest
            // 
            appearance3.TextHAlignAsString = "Right";
            this.TbxTotalRest.Appearance = appearance3;
            this.TbxTotalRest.Location = new System.Drawing.Point(765, 108);
            this.TbxTotalRest.Name = "TbxTotalRest";
            this.TbxTotalRest.ReadOnly = true;
            this.TbxTotalRest.Size = new System.Drawing.Size(90, 21);
            this.TbxTotalRest.TabIndex = 62;
            this.TbxTotalRest.TabStop = false;
            this.TbxTotalRest.Text = "0.00";
            // 
            // TbxCostPriceRest
            // 
            appearance4.TextHAlignAsString = "Right";
            this.TbxCostPriceRest.Appearance = appearance4;
            this.TbxCostPriceRest.Location = new System.Drawing.Point(765, 34);
            this.TbxCostPriceRest.Name = "TbxCostPriceRest";
            this.TbxCostPriceRest.ReadOnly = true;
            this.TbxCostPriceRest.Size = new System.Drawing.Size(90, 21);
            this.TbxCostPriceRest.TabIndex = 61;
            this.TbxCostPriceRest.TabStop = false;
            this.TbxCostPriceRest.Text = "0.00";
            // 
            // TbxTotal
            // 
            appearance5.TextHAlignAsString = "Right";
            this.TbxTotal.Appearance = appearance5;
            this.TbxTotal.Location = new System.Drawing.Point(545, 108);
            this.TbxTotal.Name = "TbxTotal";
            this.TbxTotal.ReadOnly = true;
            this.TbxTotal.Size = new System.Drawing.Size(90, 21);
            this.TbxTotal.TabIndex = 60;
            this.TbxTotal.TabStop = false;
            this.TbxTotal.Text = "0.00";
            // 
            // TbxSubTotal
            // 
            appearance6.TextHAlignAsString = "Right";
            this.TbxSubTotal.Appearance = appearance6;
            this.TbxSubTotal.Location = new System.Drawing.Point(545, 71);
            this.TbxSubTotal.Name = "TbxSubTotal";
            this.TbxSubTotal.ReadOnly = true;
            this.TbxSubTotal.Size = new System.Drawing.Size(90, 21);
            this.TbxSubTotal.TabIndex = 59;
            this.TbxSubTotal.TabStop = false;
            this.TbxSubTotal.Text = "0.00";
            // 
            // TbxCostPrice
            // 
            appearance7.TextHAlignAsString = "Right";
            this.TbxCostPrice.Appearance = appearance7;
            this.TbxCostPrice.Location = new System.Drawing.Point(545, 34);
            this.TbxCostPrice.Name = "TbxCostPrice";
            this.TbxCostPrice.ReadOnly = true;
            this.TbxCostPrice.Size = new System.Drawing.Size(90, 21);
            this.TbxCostPrice.TabIndex = 58;
            this.TbxCostPrice.TabStop = false;
            this.TbxCostPrice.Text = "0.00";
            // 
            // LblTbxTotalRest
            // 
            this.LblTbxTotalRest.AutoSize = true;
            this.LblTbxTotalRest.Location = new System.Drawing.Point(665, 112);
            this.LblTbxTotalRest.Name = "LblTbxTotalRest";
            this.LblTbxTotalRest.Size = new System.Drawing.Size(56, 14);
            this.LblTbxTotalRest.TabIndex = 57;
            this.LblTbxTotalRest.Text = "I alt (Rest)";
            // 
            // LblSubTotalRest
            // 
            this.LblSubTotalRest.AutoSize = true;
            this.LblSubTotalRest.Location = new System.Drawing.Point(665, 75);
            this.LblSubTotalRest.Name = "LblSubTotalRest";
            this.LblSubTotalRest.Size = new System.Drawing.Size(80, 14);
            this.LblSubTotalRest.TabIndex = 56;
            this.LblSubTotalRest.Text = "Subtotal (Rest)";
            // 
            // LblCostPriceRest
            // 
            this.LblCostPriceRest.AutoSize = true;
            this.LblCostPriceRest.Location = new System.Drawing.Point(665, 38);
            this.LblCostPriceRest.Name = "LblCostPriceRest";
            this.LblCostPriceRest.Size = new System.Drawing.Size(79, 14);
            this.LblCostPriceRest.TabIndex = 55;
            this.LblCostPriceRest.Text = "Kostpris (Rest)";
            // 
            // LblTbxTotal
            // 
            this.LblTbxTotal.AutoSize = true;
            this.LblTbxTotal.Location = new System.Drawing.Point(445, 112);
            this.LblTbxTotal.Name = "LblTbxTotal";
            this.LblTbxTotal.Size = new System.Drawing.Size(22, 14);
            this.LblTbxTotal.TabIndex = 54;
            this.LblTbxTotal.Text = "I alt";
            // 
            // LblSubTotal
            // 
            this.LblSubTotal.AutoSize = true;
            this.LblSubTotal.Location = new System.Drawing.Point(445, 75);
            this.LblSubTotal.Name = "LblSubTotal";
            this.LblSubTotal.Size = new System.Drawing.Size(46, 14);
            this.LblSubTotal.TabIndex = 53;
            this.LblSubTotal.Text = "Subtotal";
            // 
            // LblCostPrice
            // 
            this.LblCostPrice.AutoSize = true;
            this.LblCostPrice.Location = new System.Drawing.Point(445, 38);
            this.LblCostPrice.Name = "LblCostPrice";
            this.LblCostPrice.Size = new System.Drawing.Size(45, 14);
            this.LblCostPrice.TabIndex = 52;
            this.LblCostPrice.Text = "Kostpris";
            // 
            // TbxHoursExtraAdded
            // 
            appearance8.TextHAlignAsString = "Right";
            this.TbxHoursExtraAdded.Appearance = appearance8;
            this.TbxHoursExtraAdded.Location = new System.Drawing.Point(325, 71);
            this.TbxHoursExtraAdded.Name = "TbxHoursExtraAdded";
            this.TbxHoursExtraAdded.ReadOnly = true;
            this.TbxHoursExtraAdded.Size = new System.Drawing.Size(90, 21);
            this.TbxHoursExtraAdded.TabIndex = 51;
            this.TbxHoursExtraAdded.TabStop = false;
            this.TbxHoursExtraAdded.Text = "0.00";
            // 
            // TbxTotalRemainingHours
            // 
            appearance9.TextHAlignAsString = "Right";
            this.TbxTotalRemainingHours.Appearance = appearance9;
            this.TbxTotalRemainingHours.Location = new System.Drawing.Point(325, 108);
            this.TbxTotalRemainingHours.Name = "TbxTotalRemainingHours";
            this.TbxTotalRemainingHours.ReadOnly = true;
            this.TbxTotalRemainingHours.Size = new System.Drawing.Size(90, 21);
            this.TbxTotalRemainingHours.TabIndex = 50;
            this.TbxTotalRemainingHours.TabStop = false;
            this.TbxTotalRemainingHours.Text = "0.00";
            // 
            // TbxRemainingHours
            // 
            appearance10.TextHAlignAsString = "Right";
            this.TbxRemainingHours.Appearance = appearance10;
            this.TbxRemainingHours.Location = new System.Drawing.Point(325, 34);
            this.TbxRemainingHours.Name = "TbxRemainingHours";
            this.TbxRemainingHours.ReadOnly = true;
            this.TbxRemainingHours.Size = new System.Drawing.Size(90, 21);
            this.TbxRemainingHours.TabIndex = 49;
            this.TbxRemainingHours.TabStop = false;
            this.TbxRemainingHours.Text = "0.00";
            // 
            // TbxHoursEmployee
            // 
            appearance11.TextHAlignAsString = "Right";
            this.TbxHoursEmployee.Appearance = appearance11;
            this.TbxHoursEmployee.Location = new System.Drawing.Point(105, 108);
            this.TbxHoursEmployee.Name = "TbxHoursEmployee";
            this.TbxHoursEmployee.ReadOnly = true;
            this.TbxHoursEmployee.Size = new System.Drawing.Size(90, 21);
            this.TbxHoursEmployee.TabIndex = 48;
            this.TbxHoursEmployee.TabStop = false;
            this.TbxHoursEmployee.Text = "0.00";
            // 
            // TbxHoursCalculated
            // 
            appearance12.TextHAlignAsString = "Right";
            this.TbxHoursCalculated.Appearance = appearance12;
            this.TbxHoursCalculated.Location = new System.Drawing.Point(105, 71);
            this.TbxHoursCalculated.Name = "TbxHoursCalculated";
            this.TbxHoursCalculated.ReadOnly = true;
            this.TbxHoursCalculated.Size = new System.Drawing.Size(90, 21);
            this.TbxHoursCalculated.TabIndex = 47;
            this.TbxHoursCalculated.TabStop = false;
            this.TbxHoursCalculated.Text = "0.00";
            // 
            // TbxHoursEstimated
            // 
            appearance13.TextHAlignAsString = "Right";
            this.TbxHoursEstimated.Appearance = appearance13;
            this.TbxHoursEstimated.Location = new System.Drawing.Point(105, 34);
            this.TbxHoursEstimated.Name = "TbxHoursEstimated";
            this.TbxHoursEstimated.ReadOnly = true;
            this.TbxHoursEstimated.Size = new System.Drawing.Size(90, 21);
            this.TbxHoursEstimated.TabIndex = 46;
            this.TbxHoursEstimated.TabStop = false;
            this.TbxHoursEstimated.Text = "0.00";
            // 
            // LblTotalRemainingHours
            // 
            this.LblTotalRemainingHours.AutoSize = true;
            this.LblTotalRemainingHours.Location = new System.Drawing.Point(225, 112);
            this.LblTotalRemainingHours.Name = "LblTotalRemainingHours";
            this.LblTotalRemainingHours.Size = new System.Drawing.Size(91, 14);
            this.LblTotalRemainingHours.TabIndex = 5;
            this.LblTotalRemainingHours.Text = "Resterende timer";
            // 
            // LblHoursExtraAdded
            // 
            this.LblHoursExtraAdded.AutoSize = true;
            this.LblHoursExtraAdded.Location = new System.Drawing.Point(225, 75);
            this.LblHoursExtraAdded.Name = "LblHoursExtraAdded";
            this.LblHoursExtraAdded.Size = new System.Drawing.Size(50, 14);
            this.LblHoursExtraAdded.TabIndex = 4;
            this.LblHoursExtraAdded.Text = "Timer +/-";
            // 
            // LblRemainingHours
            // 
            this.LblRemainingHours.AutoSize = true;
            this.LblRemainingHours.Location = new System.Drawing.Point(225, 38);
            this.LblRemainingHours.Name = "LblRemainingHours";
            this.LblRemainingHours.Size = new System.Drawing.Size(92, 14);
            this.LblRemainingHours.TabIndex = 3;
            this.LblRemainingHours.Text = "Timer til rådighed";
            // 
            // LblHoursEmployee
            // 
            this.LblHoursEmployee.AutoSize = true;
            this.LblHoursEmployee.Location = new System.Drawing.Point(5, 112);
            this.LblHoursEmployee.Name = "LblHoursEmployee";
            this.LblHoursEmployee.Size = new System.Drawing.Size(93, 14);
            this.LblHoursEmployee.TabIndex = 2;
            this.LblHoursEmployee.Text = "Medarbejdertimer";
            // 
            // LblHoursCalculated
            // 
            this.LblHoursCalculated.AutoSize = true;
            this.LblHoursCalculated.Location = new System.Drawing.Point(5, 75);
            this.LblHoursCalculated.Name = "LblHoursCalculated";
            this.LblHoursCalculated.Size = new System.Drawing.Size(45, 14);
            this.LblHoursCalculated.TabIndex = 1;
            this.LblHoursCalculated.Text = "P-Timer";
            // 
            // LblHoursEstimated
            // 
            this.LblHoursEstimated.AutoSize = true;
            this.LblHoursEstimated.Location = new System.Drawing.Point(5, 38);
            this.LblHoursEstimated.Name = "LblHoursEstimated";
            this.LblHoursEstimated.Size = new System.Drawing.Size(80, 14);
            this.LblHoursEstimated.TabIndex = 0;
            this.LblHoursEstimated.Text = "Estimeret timer";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.LvEmployees);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGroupBox1.Location = new System.Drawing.Point(299, 33);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(299, 148);
            this.ultraGroupBox1.TabIndex = 5037;
            this.ultraGroupBox1.Text = "Ansvarlig";
            // 
            // LvEmployees
            // 
            this.LvEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LvEmployees.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.LvEmployees.Location = new System.Drawing.Point(3, 16);
            appearance14.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            this.LvEmployees.MainColumn.ItemAppearance = appearance14;
            this.LvEmployees.Name = "LvEmployees";
            this.LvEmployees.Size = new System.Drawing.Size(293, 129);
            this.LvEmployees.TabIndex = 271;
            this.LvEmployees.Text = "Medarbejder";
            this.LvEmployees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.LvEmployees.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvEmployees.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvEmployees.ViewSettingsList.MultiColumn = false;
            this.LvEmployees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvEmployees_ItemCheckStateChanged);
            this.LvEmployees.MouseLeave += new System.EventHandler(this.LvEmployees_MouseLeave);
            // 
            // GbOverviewOffer
            // 
            this.GbOverviewOffer.Controls.Add(this.LvWorkOrderStatus);
            this.GbOverviewOffer.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbOverviewOffer.Location = new System.Drawing.Point(0, 33);
            this.GbOverviewOffer.Name = "GbOverviewOffer";
            this.GbOverviewOffer.Size = new System.Drawing.Size(299, 148);
            this.GbOverviewOffer.TabIndex = 5036;
            this.GbOverviewOffer.Text = "Status";
            // 
            // LvWorkOrderStatus
            // 
            this.LvWorkOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LvWorkOrderStatus.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.LvWorkOrderStatus.Location = new System.Drawing.Point(3, 16);
            appearance15.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            this.LvWorkOrderStatus.MainColumn.ItemAppearance = appearance15;
            this.LvWorkOrderStatus.Name = "LvWorkOrderStatus";
            this.LvWorkOrderStatus.Size = new System.Drawing.Size(293, 129);
            this.LvWorkOrderStatus.TabIndex = 10;
            this.LvWorkOrderStatus.Text = "Arbejdsordre status";
            this.LvWorkOrderStatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.LvWorkOrderStatus.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvWorkOrderStatus.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.LvWorkOrderStatus.ViewSettingsList.MultiColumn = false;
            this.LvWorkOrderStatus.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.LvWorkOrderStatus_ItemCheckStateChanged);
            this.LvWorkOrderStatus.MouseLeave += new System.EventHandler(this.LvWorkOrderStatus_MouseLeave);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnUpdList);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpFromDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpToDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.label6);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1750, 33);
            this.ultraPanel1.TabIndex = 5042;
            // 
            // BtnUpdList
            // 
            this.BtnUpdList.Location = new System.Drawing.Point(296, 6);
            this.BtnUpdList.Name = "BtnUpdList";
            this.BtnUpdList.Size = new System.Drawing.Size(89, 23);
            this.BtnUpdList.TabIndex = 5042;
            this.BtnUpdList.Text = "Opdater liste";
            this.BtnUpdList.Click += new System.EventHandler(this.BtnUpdList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 5040;
            this.label1.Text = "Periode:";
            // 
            // dtpFromDate
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance16;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Location = new System.Drawing.Point(76, 7);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 21);
            this.dtpFromDate.TabIndex = 10;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextEdit;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            this.dtpFromDate.AfterCloseUp += new System.EventHandler(this.dtpFromDate_AfterCloseUp);
            this.dtpFromDate.Leave += new System.EventHandler(this.dtpFromDate_Leave);
            // 
            // dtpToDate
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance17;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Location = new System.Drawing.Point(194, 7);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.Size = new System.Drawing.Size(96, 21);
            this.dtpToDate.TabIndex = 20;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextEdit;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            this.dtpToDate.AfterCloseUp += new System.EventHandler(this.dtpToDate_AfterCloseUp);
            this.dtpToDate.Leave += new System.EventHandler(this.dtpToDate_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(178, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 5041;
            this.label6.Text = "-";
            // 
            // DesktopAlert_header
            // 
            this.DesktopAlert_header.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Normal;
            this.DesktopAlert_header.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.FadeAndScroll;
            this.DesktopAlert_header.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.FadeAndScroll;
            appearance18.BackColor = System.Drawing.Color.Yellow;
            this.DesktopAlert_header.Appearance = appearance18;
            this.DesktopAlert_header.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.DesktopAlert_header.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.DesktopAlert_header.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            this.DesktopAlert_header.Style = Infragistics.Win.Misc.DesktopAlertStyle.WindowsLive;
            this.DesktopAlert_header.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ToolTipManager
            // 
            this.ToolTipManager.ContainingControl = this;
            // 
            // TimerGridRefresh
            // 
            this.TimerGridRefresh.Tick += new System.EventHandler(this.TimerGridRefresh_Tick);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager1_ToolClick);
            // 
            // _Work_order_2024_Toolbars_Dock_Area_Top
            // 
            this._Work_order_2024_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_2024_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_2024_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Work_order_2024_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_2024_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Work_order_2024_Toolbars_Dock_Area_Top.Name = "_Work_order_2024_Toolbars_Dock_Area_Top";
            this._Work_order_2024_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1766, 55);
            this._Work_order_2024_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Work_order_2024_Toolbars_Dock_Area_Bottom
            // 
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.Name = "_Work_order_2024_Toolbars_Dock_Area_Bottom";
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1766, 8);
            this._Work_order_2024_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Work_order_2024_Toolbars_Dock_Area_Left
            // 
            this._Work_order_2024_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_2024_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_2024_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Work_order_2024_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_2024_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Work_order_2024_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Work_order_2024_Toolbars_Dock_Area_Left.Name = "_Work_order_2024_Toolbars_Dock_Area_Left";
            this._Work_order_2024_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
            this._Work_order_2024_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Work_order_2024_Toolbars_Dock_Area_Right
            // 
            this._Work_order_2024_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Work_order_2024_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Work_order_2024_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Work_order_2024_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Work_order_2024_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Work_order_2024_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1758, 55);
            this._Work_order_2024_Toolbars_Dock_Area_Right.Name = "_Work_order_2024_Toolbars_Dock_Area_Right";
            this._Work_order_2024_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
            this._Work_order_2024_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // work_order_overview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1766, 800);
            this.Controls.Add(this.work_order_overview_Fill_Panel);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Work_order_2024_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "work_order_overview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "work_order_overview";
            this.Load += new System.EventHandler(this.work_order_overview_Load);
            this.Shown += new System.EventHandler(this.work_order_overview_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.work_order_overview_KeyDown);
            this.work_order_overview_Fill_Panel.ClientArea.ResumeLayout(false);
            this.work_order_overview_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_list)).EndInit();
            this.context_menu_list.ResumeLayout(false);
            this.PnlBottom.ClientArea.ResumeLayout(false);
            this.PnlBottom.ClientArea.PerformLayout();
            this.PnlBottom.ResumeLayout(false);
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSubTotalRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPriceRest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCostPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursExtraAdded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTotalRemainingHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxRemainingHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursCalculated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxHoursEstimated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LvEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbOverviewOffer)).EndInit();
            this.GbOverviewOffer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LvWorkOrderStatus)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
