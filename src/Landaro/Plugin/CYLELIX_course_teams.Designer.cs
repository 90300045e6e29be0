namespace Landaro.Plugin
{
    partial class CYLELIX_course_teams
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CYLELIX_course_teams));
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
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
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.CYLELIX_course_teams_fill_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.help_priskoder = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.row_edit_temp_course_teams = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.tb_starttime_edit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tb_endtime_edit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_starttime = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buPrisDelete = new Infragistics.Win.Misc.UltraButton();
            this.lblTitleOfCourtesy1 = new Infragistics.Win.Misc.UltraLabel();
            this.buPrisCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblLastName1 = new Infragistics.Win.Misc.UltraLabel();
            this.buPrisSave = new Infragistics.Win.Misc.UltraButton();
            this.tb_endtime = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tb_no = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.lblFirstName1 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_name = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.grid_course_teams = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.CYLELIX_course_teams_fill_pnl.ClientArea.SuspendLayout();
            this.CYLELIX_course_teams_fill_pnl.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.row_edit_temp_course_teams)).BeginInit();
            this.row_edit_temp_course_teams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_starttime_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_endtime_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_course_teams)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // CYLELIX_course_teams_fill_pnl
            // 
            this.CYLELIX_course_teams_fill_pnl.ClientArea.Controls.Add(this.row_edit_temp_course_teams);
            this.CYLELIX_course_teams_fill_pnl.ClientArea.Controls.Add(this.grid_course_teams);
            this.CYLELIX_course_teams_fill_pnl.ClientArea.Controls.Add(this.ultraPanel1);
            this.CYLELIX_course_teams_fill_pnl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CYLELIX_course_teams_fill_pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CYLELIX_course_teams_fill_pnl.Location = new System.Drawing.Point(8, 32);
            this.CYLELIX_course_teams_fill_pnl.Name = "CYLELIX_course_teams_fill_pnl";
            this.CYLELIX_course_teams_fill_pnl.Size = new System.Drawing.Size(987, 440);
            this.CYLELIX_course_teams_fill_pnl.TabIndex = 0;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.help_priskoder);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(987, 24);
            this.ultraPanel1.TabIndex = 665;
            // 
            // help_priskoder
            // 
            this.help_priskoder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_priskoder.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_priskoder.Image = resources.GetObject("help_priskoder.Image");
            this.help_priskoder.Location = new System.Drawing.Point(969, 6);
            this.help_priskoder.Name = "help_priskoder";
            this.help_priskoder.Size = new System.Drawing.Size(12, 12);
            this.help_priskoder.TabIndex = 664;
            // 
            // row_edit_temp_course_teams
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.row_edit_temp_course_teams.Appearance = appearance1;
            this.row_edit_temp_course_teams.AutoScroll = true;
            this.row_edit_temp_course_teams.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.row_edit_temp_course_teams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.row_edit_temp_course_teams.Controls.Add(this.tb_starttime_edit);
            this.row_edit_temp_course_teams.Controls.Add(this.tb_endtime_edit);
            this.row_edit_temp_course_teams.Controls.Add(this.ultraLabel2);
            this.row_edit_temp_course_teams.Controls.Add(this.tb_starttime);
            this.row_edit_temp_course_teams.Controls.Add(this.buPrisDelete);
            this.row_edit_temp_course_teams.Controls.Add(this.lblTitleOfCourtesy1);
            this.row_edit_temp_course_teams.Controls.Add(this.buPrisCancel);
            this.row_edit_temp_course_teams.Controls.Add(this.lblLastName1);
            this.row_edit_temp_course_teams.Controls.Add(this.buPrisSave);
            this.row_edit_temp_course_teams.Controls.Add(this.tb_endtime);
            this.row_edit_temp_course_teams.Controls.Add(this.tb_no);
            this.row_edit_temp_course_teams.Controls.Add(this.lblFirstName1);
            this.row_edit_temp_course_teams.Controls.Add(this.tb_name);
            this.row_edit_temp_course_teams.DialogSettings.AcceptButton = this.buPrisSave;
            this.row_edit_temp_course_teams.DialogSettings.CancelButton = this.buPrisCancel;
            this.row_edit_temp_course_teams.DialogSettings.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.row_edit_temp_course_teams.DialogSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("row_edit_temp_course_teams.DialogSettings.Icon")));
            this.row_edit_temp_course_teams.DisplayMode = Infragistics.Win.UltraWinGrid.RowEditTemplateDisplayMode.Modeless;
            this.row_edit_temp_course_teams.Location = new System.Drawing.Point(181, 152);
            this.row_edit_temp_course_teams.Name = "row_edit_temp_course_teams";
            this.row_edit_temp_course_teams.Size = new System.Drawing.Size(394, 101);
            this.row_edit_temp_course_teams.TabIndex = 663;
            this.row_edit_temp_course_teams.Visible = false;
            // 
            // tb_starttime_edit
            // 
            this.tb_starttime_edit.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tb_starttime_edit.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.tb_starttime_edit.Location = new System.Drawing.Point(261, 23);
            this.tb_starttime_edit.MaskInput = "{LOC}hh:mm";
            this.tb_starttime_edit.Name = "tb_starttime_edit";
            this.tb_starttime_edit.Size = new System.Drawing.Size(55, 21);
            this.tb_starttime_edit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Minutes = 15;
            this.tb_starttime_edit.SpinIncrement = dateTimeIncrement1;
            this.tb_starttime_edit.TabIndex = 30;
            this.tb_starttime_edit.Enter += new System.EventHandler(this.tb_starttime_edit_Enter);
            // 
            // tb_endtime_edit
            // 
            this.tb_endtime_edit.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tb_endtime_edit.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.tb_endtime_edit.Location = new System.Drawing.Point(322, 23);
            this.tb_endtime_edit.MaskInput = "{LOC}hh:mm";
            this.tb_endtime_edit.Name = "tb_endtime_edit";
            this.tb_endtime_edit.Size = new System.Drawing.Size(55, 21);
            this.tb_endtime_edit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement2.Minutes = 15;
            this.tb_endtime_edit.SpinIncrement = dateTimeIncrement2;
            this.tb_endtime_edit.TabIndex = 40;
            this.tb_endtime_edit.Enter += new System.EventHandler(this.tb_endtime_edit_Enter);
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(261, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Tag = "Starttime";
            this.ultraLabel2.Text = "Start tid:";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // tb_starttime
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.BackColorDisabled2 = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.tb_starttime.Appearance = appearance3;
            this.tb_starttime.BackColor = System.Drawing.Color.White;
            this.tb_starttime.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tb_starttime.ColumnKey = "starttime";
            this.tb_starttime.Location = new System.Drawing.Point(3, 47);
            this.tb_starttime.Name = "tb_starttime";
            this.tb_starttime.Size = new System.Drawing.Size(123, 23);
            this.tb_starttime.TabIndex = 100;
            this.tb_starttime.Text = "Band or column does not exist.";
            this.tb_starttime.Visible = false;
            // 
            // buPrisDelete
            // 
            this.buPrisDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buPrisDelete.Location = new System.Drawing.Point(63, 60);
            this.buPrisDelete.Name = "buPrisDelete";
            this.buPrisDelete.Padding = new System.Drawing.Size(3, 0);
            this.buPrisDelete.ShowOutline = false;
            this.buPrisDelete.Size = new System.Drawing.Size(80, 30);
            this.buPrisDelete.TabIndex = 7;
            this.buPrisDelete.Text = "&Slet";
            this.buPrisDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisDelete.Visible = false;
            // 
            // lblTitleOfCourtesy1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleOfCourtesy1.Appearance = appearance4;
            this.lblTitleOfCourtesy1.AutoSize = true;
            this.lblTitleOfCourtesy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitleOfCourtesy1.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOfCourtesy1.Name = "lblTitleOfCourtesy1";
            this.lblTitleOfCourtesy1.Size = new System.Drawing.Size(75, 14);
            this.lblTitleOfCourtesy1.TabIndex = 8;
            this.lblTitleOfCourtesy1.Tag = "No";
            this.lblTitleOfCourtesy1.Text = "Hold nummer:";
            this.lblTitleOfCourtesy1.UseAppStyling = false;
            // 
            // buPrisCancel
            // 
            appearance5.Image = global::Landaro.Plugin.Properties.Resources.Cancel;
            this.buPrisCancel.Appearance = appearance5;
            this.buPrisCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buPrisCancel.Location = new System.Drawing.Point(274, 60);
            this.buPrisCancel.Name = "buPrisCancel";
            this.buPrisCancel.Padding = new System.Drawing.Size(3, 0);
            this.buPrisCancel.ShowOutline = false;
            this.buPrisCancel.Size = new System.Drawing.Size(80, 30);
            this.buPrisCancel.TabIndex = 6;
            this.buPrisCancel.Text = "&Fortryd";
            this.buPrisCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisCancel.Click += new System.EventHandler(this.buPrisCancel_Click);
            // 
            // lblLastName1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblLastName1.Appearance = appearance6;
            this.lblLastName1.AutoSize = true;
            this.lblLastName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLastName1.Location = new System.Drawing.Point(322, 3);
            this.lblLastName1.Name = "lblLastName1";
            this.lblLastName1.Size = new System.Drawing.Size(42, 14);
            this.lblLastName1.TabIndex = 2;
            this.lblLastName1.Tag = "endtime";
            this.lblLastName1.Text = "Slut tid:";
            this.lblLastName1.UseAppStyling = false;
            // 
            // buPrisSave
            // 
            appearance7.Image = global::Landaro.Plugin.Properties.Resources.Save;
            this.buPrisSave.Appearance = appearance7;
            this.buPrisSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buPrisSave.Location = new System.Drawing.Point(188, 60);
            this.buPrisSave.Name = "buPrisSave";
            this.buPrisSave.Padding = new System.Drawing.Size(3, 0);
            this.buPrisSave.ShowOutline = false;
            this.buPrisSave.Size = new System.Drawing.Size(80, 30);
            this.buPrisSave.TabIndex = 5;
            this.buPrisSave.Text = "&Gem";
            this.buPrisSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisSave.Click += new System.EventHandler(this.buPrisSave_Click);
            // 
            // tb_endtime
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.BackColorDisabled2 = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Right";
            this.tb_endtime.Appearance = appearance8;
            this.tb_endtime.BackColor = System.Drawing.Color.White;
            this.tb_endtime.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tb_endtime.ColumnKey = "endtime";
            this.tb_endtime.Location = new System.Drawing.Point(3, 71);
            this.tb_endtime.Name = "tb_endtime";
            this.tb_endtime.Size = new System.Drawing.Size(123, 23);
            this.tb_endtime.TabIndex = 100;
            this.tb_endtime.Text = "Band or column does not exist.";
            this.tb_endtime.Visible = false;
            // 
            // tb_no
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.BackColorDisabled2 = System.Drawing.Color.White;
            this.tb_no.Appearance = appearance9;
            this.tb_no.BackColor = System.Drawing.Color.White;
            this.tb_no.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tb_no.ColumnKey = "no";
            this.tb_no.Location = new System.Drawing.Point(3, 23);
            this.tb_no.Name = "tb_no";
            this.tb_no.Size = new System.Drawing.Size(123, 23);
            this.tb_no.TabIndex = 10;
            this.tb_no.Text = "Band or column does not exist.";
            // 
            // lblFirstName1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstName1.Appearance = appearance10;
            this.lblFirstName1.AutoSize = true;
            this.lblFirstName1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFirstName1.Location = new System.Drawing.Point(132, 3);
            this.lblFirstName1.Name = "lblFirstName1";
            this.lblFirstName1.Size = new System.Drawing.Size(34, 14);
            this.lblFirstName1.TabIndex = 4;
            this.lblFirstName1.Tag = "Name";
            this.lblFirstName1.Text = "Navn:";
            this.lblFirstName1.UseAppStyling = false;
            // 
            // tb_name
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.BackColorDisabled2 = System.Drawing.Color.White;
            this.tb_name.Appearance = appearance11;
            this.tb_name.BackColor = System.Drawing.Color.White;
            this.tb_name.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tb_name.ColumnKey = "name";
            this.tb_name.Location = new System.Drawing.Point(132, 23);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(123, 23);
            this.tb_name.TabIndex = 20;
            this.tb_name.Text = "Band or column does not exist.";
            // 
            // grid_course_teams
            // 
            this.grid_course_teams.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_course_teams.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_course_teams.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_course_teams.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_course_teams.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_course_teams.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_course_teams.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_course_teams.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grid_course_teams.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_course_teams.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_course_teams.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid_course_teams.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_course_teams.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grid_course_teams.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_course_teams.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_course_teams.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_course_teams.DisplayLayout.Override.CellPadding = 0;
            this.grid_course_teams.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_course_teams.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_course_teams.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_course_teams.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.grid_course_teams.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_course_teams.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_course_teams.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_course_teams.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this.grid_course_teams.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_course_teams.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_course_teams.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_course_teams.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_course_teams.DisplayLayout.UseFixedHeaders = true;
            this.grid_course_teams.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_course_teams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_course_teams.Location = new System.Drawing.Point(0, 24);
            this.grid_course_teams.Name = "grid_course_teams";
            this.grid_course_teams.Size = new System.Drawing.Size(987, 416);
            this.grid_course_teams.TabIndex = 7;
            this.grid_course_teams.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_course_teams_InitializeLayout);
            this.grid_course_teams.AfterRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventHandler(this.grid_course_teams_AfterRowEditTemplateClosed);
            this.grid_course_teams.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.grid_course_teams_AfterRowEditTemplateDisplayed);
            this.grid_course_teams.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.grid_course_teams_BeforeRowEditTemplateDisplayed);
            this.grid_course_teams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_course_teams_KeyDown);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 440);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(995, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 440);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1003, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 472);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1003, 8);
            // 
            // CYLELIX_course_teams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 480);
            this.Controls.Add(this.CYLELIX_course_teams_fill_pnl);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CYLELIX_course_teams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Projekt afslutning";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FakPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.CYLELIX_course_teams_fill_pnl.ClientArea.ResumeLayout(false);
            this.CYLELIX_course_teams_fill_pnl.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.row_edit_temp_course_teams)).EndInit();
            this.row_edit_temp_course_teams.ResumeLayout(false);
            this.row_edit_temp_course_teams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_starttime_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_endtime_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_course_teams)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel CYLELIX_course_teams_fill_pnl;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_priskoder;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate row_edit_temp_course_teams;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_starttime;
        private Infragistics.Win.Misc.UltraButton buPrisDelete;
        private Infragistics.Win.Misc.UltraLabel lblTitleOfCourtesy1;
        private Infragistics.Win.Misc.UltraButton buPrisCancel;
        private Infragistics.Win.Misc.UltraLabel lblLastName1;
        private Infragistics.Win.Misc.UltraButton buPrisSave;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_endtime;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_no;
        private Infragistics.Win.Misc.UltraLabel lblFirstName1;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_name;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_course_teams;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tb_endtime_edit;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tb_starttime_edit;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    }
}
