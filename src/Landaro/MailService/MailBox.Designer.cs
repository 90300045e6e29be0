namespace Landaro.MailService
{
    partial class MailBox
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailBox));
            this.tab_mails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_waiting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_mailbox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.change_status = new System.Windows.Forms.ToolStripMenuItem();
            this.waiting = new System.Windows.Forms.ToolStripMenuItem();
            this.sent = new System.Windows.Forms.ToolStripMenuItem();
            this.deleted = new System.Windows.Forms.ToolStripMenuItem();
            this.empty_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_sending = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_sending = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_bad = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_bad = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_sent = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_sent = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_deleted = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._FinansCloseYear_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansCloseYear_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.MailBox_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tab_control_mailbox = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.tab_mails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_waiting)).BeginInit();
            this.context_mailbox.SuspendLayout();
            this.tab_sending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_sending)).BeginInit();
            this.tab_bad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_bad)).BeginInit();
            this.tab_sent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_sent)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_deleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.MailBox_Fill_Panel.ClientArea.SuspendLayout();
            this.MailBox_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_control_mailbox)).BeginInit();
            this.tab_control_mailbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_mails
            // 
            this.tab_mails.Controls.Add(this.grid_waiting);
            this.tab_mails.Location = new System.Drawing.Point(1, 23);
            this.tab_mails.Name = "tab_mails";
            this.tab_mails.Size = new System.Drawing.Size(921, 606);
            // 
            // grid_waiting
            // 
            this.grid_waiting.ContextMenuStrip = this.context_mailbox;
            this.grid_waiting.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_waiting.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_waiting.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_waiting.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_waiting.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_waiting.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_waiting.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_waiting.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_waiting.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_waiting.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_waiting.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_waiting.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_waiting.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_waiting.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_waiting.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_waiting.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_waiting.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_waiting.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_waiting.DisplayLayout.Override.CellPadding = 0;
            this.grid_waiting.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_waiting.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_waiting.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_waiting.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_waiting.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.grid_waiting.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_waiting.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_waiting.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_waiting.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.grid_waiting.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_waiting.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_waiting.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_waiting.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_waiting.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_waiting.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_waiting.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_waiting.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_waiting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_waiting.Location = new System.Drawing.Point(0, 0);
            this.grid_waiting.Name = "grid_waiting";
            this.grid_waiting.Size = new System.Drawing.Size(921, 606);
            this.grid_waiting.TabIndex = 7;
            this.grid_waiting.TabStop = false;
            this.grid_waiting.Text = "ultraGrid1";
            this.grid_waiting.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_waiting_InitializeLayout);
            this.grid_waiting.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_waiting_InitializeRow);
            this.grid_waiting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_waiting_MouseDown);
            // 
            // context_mailbox
            // 
            this.context_mailbox.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_mailbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.change_status,
            this.empty_folder});
            this.context_mailbox.Name = "contextMenuStrip1";
            this.context_mailbox.Size = new System.Drawing.Size(143, 48);
            // 
            // change_status
            // 
            this.change_status.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waiting,
            this.sent,
            this.deleted});
            this.change_status.Name = "change_status";
            this.change_status.Size = new System.Drawing.Size(142, 22);
            this.change_status.Text = "Ændre status";
            // 
            // waiting
            // 
            this.waiting.Name = "waiting";
            this.waiting.Size = new System.Drawing.Size(107, 22);
            this.waiting.Tag = "waiting";
            this.waiting.Text = "Venter";
            this.waiting.Click += new System.EventHandler(this.waiting_Click);
            // 
            // sent
            // 
            this.sent.Name = "sent";
            this.sent.Size = new System.Drawing.Size(107, 22);
            this.sent.Text = "Sendt";
            this.sent.Click += new System.EventHandler(this.sent_Click);
            // 
            // deleted
            // 
            this.deleted.Name = "deleted";
            this.deleted.Size = new System.Drawing.Size(107, 22);
            this.deleted.Text = "Slettet";
            this.deleted.Click += new System.EventHandler(this.deleted_Click);
            // 
            // empty_folder
            // 
            this.empty_folder.Name = "empty_folder";
            this.empty_folder.Size = new System.Drawing.Size(142, 22);
            this.empty_folder.Text = "delete";
            this.empty_folder.Click += new System.EventHandler(this.empty_folder_Click);
            // 
            // tab_sending
            // 
            this.tab_sending.Controls.Add(this.grid_sending);
            this.tab_sending.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_sending.Name = "tab_sending";
            this.tab_sending.Size = new System.Drawing.Size(921, 582);
            // 
            // grid_sending
            // 
            this.grid_sending.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_sending.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sending.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_sending.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_sending.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_sending.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_sending.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_sending.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_sending.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_sending.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_sending.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_sending.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_sending.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sending.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sending.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sending.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sending.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sending.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_sending.DisplayLayout.Override.CellPadding = 0;
            this.grid_sending.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_sending.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_sending.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_sending.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_sending.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.grid_sending.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_sending.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_sending.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_sending.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.grid_sending.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_sending.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_sending.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_sending.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_sending.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_sending.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_sending.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_sending.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_sending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_sending.Location = new System.Drawing.Point(0, 0);
            this.grid_sending.Name = "grid_sending";
            this.grid_sending.Size = new System.Drawing.Size(921, 582);
            this.grid_sending.TabIndex = 9;
            this.grid_sending.TabStop = false;
            this.grid_sending.Text = "ultraGrid1";
            this.grid_sending.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_sending_InitializeLayout);
            this.grid_sending.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_sending_InitializeRow);
            this.grid_sending.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_sending_MouseDown);
            // 
            // tab_bad
            // 
            this.tab_bad.Controls.Add(this.grid_bad);
            this.tab_bad.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_bad.Name = "tab_bad";
            this.tab_bad.Size = new System.Drawing.Size(921, 582);
            // 
            // grid_bad
            // 
            this.grid_bad.ContextMenuStrip = this.context_mailbox;
            this.grid_bad.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_bad.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_bad.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_bad.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_bad.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_bad.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_bad.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_bad.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_bad.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_bad.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_bad.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_bad.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_bad.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_bad.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_bad.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_bad.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_bad.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_bad.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_bad.DisplayLayout.Override.CellPadding = 0;
            this.grid_bad.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_bad.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_bad.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_bad.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_bad.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.grid_bad.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_bad.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_bad.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_bad.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.grid_bad.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_bad.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_bad.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_bad.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_bad.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_bad.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_bad.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_bad.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_bad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_bad.Location = new System.Drawing.Point(0, 0);
            this.grid_bad.Name = "grid_bad";
            this.grid_bad.Size = new System.Drawing.Size(921, 582);
            this.grid_bad.TabIndex = 10;
            this.grid_bad.TabStop = false;
            this.grid_bad.Text = "ultraGrid1";
            this.grid_bad.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_bad_InitializeLayout);
            this.grid_bad.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_bad_InitializeRow);
            this.grid_bad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_bad_MouseDown);
            // 
            // tab_sent
            // 
            this.tab_sent.Controls.Add(this.grid_sent);
            this.tab_sent.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_sent.Name = "tab_sent";
            this.tab_sent.Size = new System.Drawing.Size(921, 582);
            // 
            // grid_sent
            // 
            this.grid_sent.ContextMenuStrip = this.context_mailbox;
            this.grid_sent.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_sent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sent.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_sent.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_sent.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_sent.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_sent.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_sent.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_sent.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_sent.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_sent.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_sent.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_sent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sent.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sent.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_sent.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sent.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sent.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_sent.DisplayLayout.Override.CellPadding = 0;
            this.grid_sent.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_sent.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_sent.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_sent.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_sent.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.grid_sent.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_sent.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_sent.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_sent.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.grid_sent.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_sent.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_sent.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_sent.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_sent.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_sent.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_sent.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_sent.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_sent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_sent.Location = new System.Drawing.Point(0, 0);
            this.grid_sent.Name = "grid_sent";
            this.grid_sent.Size = new System.Drawing.Size(921, 582);
            this.grid_sent.TabIndex = 11;
            this.grid_sent.TabStop = false;
            this.grid_sent.Text = "ultraGrid1";
            this.grid_sent.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_sent_InitializeLayout);
            this.grid_sent.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_sent_InitializeRow);
            this.grid_sent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_sent_MouseDown);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_deleted);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(921, 582);
            // 
            // grid_deleted
            // 
            this.grid_deleted.ContextMenuStrip = this.context_mailbox;
            this.grid_deleted.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_deleted.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_deleted.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_deleted.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_deleted.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_deleted.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_deleted.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_deleted.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_deleted.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid_deleted.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_deleted.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_deleted.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_deleted.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_deleted.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_deleted.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grid_deleted.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_deleted.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_deleted.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_deleted.DisplayLayout.Override.CellPadding = 0;
            this.grid_deleted.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_deleted.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_deleted.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_deleted.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_deleted.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            this.grid_deleted.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_deleted.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_deleted.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_deleted.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.grid_deleted.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_deleted.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_deleted.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_deleted.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_deleted.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_deleted.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_deleted.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_deleted.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_deleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_deleted.Location = new System.Drawing.Point(0, 0);
            this.grid_deleted.Name = "grid_deleted";
            this.grid_deleted.Size = new System.Drawing.Size(921, 582);
            this.grid_deleted.TabIndex = 12;
            this.grid_deleted.TabStop = false;
            this.grid_deleted.Text = "ultraGrid1";
            this.grid_deleted.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_deleted_InitializeLayout);
            this.grid_deleted.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_deleted_InitializeRow);
            this.grid_deleted.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_deleted_MouseDown);
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Top
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Name = "_FinansCloseYear_Toolbars_Dock_Area_Top";
            this._FinansCloseYear_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(941, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _FinansCloseYear_Toolbars_Dock_Area_Bottom
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 687);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Name = "_FinansCloseYear_Toolbars_Dock_Area_Bottom";
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(941, 8);
            this._FinansCloseYear_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Left
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Name = "_FinansCloseYear_Toolbars_Dock_Area_Left";
            this._FinansCloseYear_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 632);
            this._FinansCloseYear_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansCloseYear_Toolbars_Dock_Area_Right
            // 
            this._FinansCloseYear_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansCloseYear_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(933, 55);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Name = "_FinansCloseYear_Toolbars_Dock_Area_Right";
            this._FinansCloseYear_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 632);
            this._FinansCloseYear_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // MailBox_Fill_Panel
            // 
            // 
            // MailBox_Fill_Panel.ClientArea
            // 
            this.MailBox_Fill_Panel.ClientArea.Controls.Add(this.tab_control_mailbox);
            this.MailBox_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MailBox_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MailBox_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.MailBox_Fill_Panel.Name = "MailBox_Fill_Panel";
            this.MailBox_Fill_Panel.Size = new System.Drawing.Size(925, 632);
            this.MailBox_Fill_Panel.TabIndex = 8;
            // 
            // tab_control_mailbox
            // 
            this.tab_control_mailbox.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tab_control_mailbox.Controls.Add(this.tab_mails);
            this.tab_control_mailbox.Controls.Add(this.tab_sending);
            this.tab_control_mailbox.Controls.Add(this.tab_bad);
            this.tab_control_mailbox.Controls.Add(this.tab_sent);
            this.tab_control_mailbox.Controls.Add(this.ultraTabPageControl1);
            this.tab_control_mailbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_control_mailbox.Location = new System.Drawing.Point(0, 0);
            this.tab_control_mailbox.Name = "tab_control_mailbox";
            this.tab_control_mailbox.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tab_control_mailbox.Size = new System.Drawing.Size(925, 632);
            this.tab_control_mailbox.TabIndex = 17;
            ultraTab1.TabPage = this.tab_mails;
            ultraTab1.Text = "Venter";
            ultraTab2.TabPage = this.tab_sending;
            ultraTab2.Text = "Sender";
            ultraTab3.TabPage = this.tab_bad;
            ultraTab3.Text = "Fejl";
            ultraTab4.TabPage = this.tab_sent;
            ultraTab4.Text = "Sendt";
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "Slettet";
            this.tab_control_mailbox.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.tab_control_mailbox.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(921, 606);
            // 
            // MailBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 695);
            this.Controls.Add(this.MailBox_Fill_Panel);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansCloseYear_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MailBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MailBox";
            this.Load += new System.EventHandler(this.MailBox_Load);
            this.Shown += new System.EventHandler(this.MailBox_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MailBox_KeyDown);
            this.tab_mails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_waiting)).EndInit();
            this.context_mailbox.ResumeLayout(false);
            this.tab_sending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_sending)).EndInit();
            this.tab_bad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_bad)).EndInit();
            this.tab_sent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_sent)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_deleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.MailBox_Fill_Panel.ClientArea.ResumeLayout(false);
            this.MailBox_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tab_control_mailbox)).EndInit();
            this.tab_control_mailbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel MailBox_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tab_control_mailbox;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_mails;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_waiting;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_sending;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_bad;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_sent;
        private System.Windows.Forms.ContextMenuStrip context_mailbox;
        private System.Windows.Forms.ToolStripMenuItem change_status;
        private System.Windows.Forms.ToolStripMenuItem waiting;
        private System.Windows.Forms.ToolStripMenuItem sent;
        private System.Windows.Forms.ToolStripMenuItem deleted;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_sending;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_bad;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_sent;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_deleted;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private System.Windows.Forms.ToolStripMenuItem empty_folder;
    }
}
