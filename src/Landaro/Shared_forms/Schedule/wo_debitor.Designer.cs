namespace Landaro.Shared_forms.Schedule
{
    partial class wo_debitor
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGanttView.UltraGanttView gantt_view_work_order;
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendar_info_work_order;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_status;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_debitors;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.DateInterval dateInterval1 = new Infragistics.Win.UltraWinSchedule.DateInterval();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wo_debitor));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gantt_view_work_order = new Infragistics.Win.UltraWinGanttView.UltraGanttView();
            this.calendar_info_work_order = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_debitors = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gantt_view_work_order)).BeginInit();
            this.Form1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_status)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gantt_view_work_order);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // gantt_view_work_order
            // 
            this.gantt_view_work_order.AutoDisplayDefaultContextMenu = Infragistics.Win.UltraWinGanttView.AutoDisplayDefaultContextMenu.None;
            this.gantt_view_work_order.AutoDisplayTaskDialog = Infragistics.Win.UltraWinGanttView.AutoDisplayTaskDialog.None;
            this.gantt_view_work_order.CalendarInfo = this.calendar_info_work_order;
            resources.ApplyResources(this.gantt_view_work_order, "gantt_view_work_order");
            this.gantt_view_work_order.GridAreaWidth = 460;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Constraint").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Constraint").VisiblePosition = 6;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("ConstraintDateTime").VisiblePosition = 7;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Dependencies").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Dependencies").Visible = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Dependencies").VisiblePosition = 4;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Deadline").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Deadline").VisiblePosition = 8;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Duration").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Duration").VisiblePosition = 1;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("EndDateTime").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("EndDateTime").VisiblePosition = 3;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Milestone").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Milestone").VisiblePosition = 9;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Name").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Name").VisiblePosition = 0;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Notes").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Notes").VisiblePosition = 10;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("PercentComplete").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("PercentComplete").VisiblePosition = 11;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Resources").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Resources").Visible = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("Resources").VisiblePosition = 5;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("StartDateTime").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("StartDateTime").VisiblePosition = 2;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("RowNumber").Enabled = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.GridSettings.ColumnSettings.GetValue("RowNumber").VisiblePosition = 12;
            this.gantt_view_work_order.Name = "gantt_view_work_order";
            this.gantt_view_work_order.TaskSettings.AllowAddNew = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.TaskSettings.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.TaskSettings.AllowEditDeadline = Infragistics.Win.DefaultableBoolean.False;
            this.gantt_view_work_order.TimelineSettings.BarSettings.BarHeight = 15;
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance3, "appearance3");
            this.gantt_view_work_order.TimelineSettings.BarSettings.BarTextAppearance = appearance3;
            this.gantt_view_work_order.TimelineSettings.BarSettings.BarTextInside = Infragistics.Win.UltraWinSchedule.TaskUI.BarTextField.Name;
            this.gantt_view_work_order.TimelineSettings.BarSettings.EndIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
            this.gantt_view_work_order.TimelineSettings.BarSettings.StartIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
            dateInterval1.HeaderTextFormat = "dd-MM-yyyy";
            dateInterval1.HeaderTextFormatStyle = Infragistics.Win.UltraWinSchedule.TimelineViewHeaderTextFormatStyle.CustomString;
            this.gantt_view_work_order.TimelineSettings.PrimaryInterval = dateInterval1;
            this.gantt_view_work_order.VerticalSplitterMinimumResizeWidth = 10;
            this.gantt_view_work_order.TaskElementDragComplete += new Infragistics.Win.UltraWinGanttView.TaskElementDragCompleteHandler(this.gantt_view_work_order_TaskElementDragComplete);
            this.gantt_view_work_order.ActiveTaskChanged += new Infragistics.Win.UltraWinGanttView.ActiveTaskChangedHandler(this.gantt_view_work_order_ActiveTaskChanged);
            this.gantt_view_work_order.InitializeTaskGridRow += new Infragistics.Win.UltraWinGanttView.InitializeTaskGridRowHandler(this.gantt_view_work_order_InitializeTaskGridRow);
            // 
            // calendar_info_work_order
            // 
            this.calendar_info_work_order.DataBindingsForAppointments.BindingContextControl = this;
            this.calendar_info_work_order.DataBindingsForOwners.BindingContextControl = this;
            this.calendar_info_work_order.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // Form1_Fill_Panel
            // 
            this.Form1_Fill_Panel.Controls.Add(this.ultraTabControl1);
            this.Form1_Fill_Panel.Controls.Add(this.ultraPanel1);
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.Form1_Fill_Panel, "Form1_Fill_Panel");
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_debitors);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_status);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // cb_debitors
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            resources.ApplyResources(appearance1, "appearance1");
            this.cb_debitors.Appearance = appearance1;
            this.cb_debitors.BackColor = System.Drawing.Color.White;
            this.cb_debitors.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cb_debitors, "cb_debitors");
            this.cb_debitors.LimitToList = true;
            this.cb_debitors.Name = "cb_debitors";
            this.cb_debitors.SyncWithCurrencyManager = true;
            this.cb_debitors.ValueChanged += new System.EventHandler(this.cb_ValueChanged);
            // 
            // cb_status
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            resources.ApplyResources(appearance2, "appearance2");
            this.cb_status.Appearance = appearance2;
            this.cb_status.BackColor = System.Drawing.Color.White;
            this.cb_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cb_status, "cb_status");
            this.cb_status.LimitToList = true;
            this.cb_status.Name = "cb_status";
            this.cb_status.SyncWithCurrencyManager = true;
            this.cb_status.ValueChanged += new System.EventHandler(this.cb_ValueChanged);
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // wo_debitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.Form1_Fill_Panel);
            this.Name = "wo_debitor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Enter += new System.EventHandler(this.ProjectManagerForm_Enter);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gantt_view_work_order)).EndInit();
            this.Form1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_status)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
