namespace Landaro.Plugin
{
    partial class CYLELIX_student_book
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
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CYLELIX_student_book));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_students = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_student_detail = new Infragistics.Win.Misc.UltraGroupBox();
            this.cal_course_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cal_created_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_category = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_course_team = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_course_group = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_instructor_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_instructor_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_teacher_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_student_city = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_instructor_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_teacher_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_student_zip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_student_adr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_student_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_student_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_student_adr = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_student_zip_town = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_category = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_teacher = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_instructor = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_instructor_type = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_course_group = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_created_date = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_course_date = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_student_name = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_student_no = new Infragistics.Win.Misc.UltraLabel();
            this.CYLELIX_student_book_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.MedlemsKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_CYLELIX_students = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.grid_navi = new Landaro.Functions.GridNavigator();
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_students)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_student_detail)).BeginInit();
            this.gb_student_detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cal_course_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_created_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_category)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_course_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_course_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_instructor_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_instructor_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_teacher_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_city)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_instructor_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_teacher_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_zip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_adr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_no)).BeginInit();
            this.CYLELIX_student_book_Fill_Panel.ClientArea.SuspendLayout();
            this.CYLELIX_student_book_Fill_Panel.SuspendLayout();
            this.MedlemsKartotek_Fill_Panel.ClientArea.SuspendLayout();
            this.MedlemsKartotek_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_CYLELIX_students)).BeginInit();
            this.tc_CYLELIX_students.SuspendLayout();
            this.panelRight.ClientArea.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_students);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1195, 579);
            // 
            // grid_students
            // 
            this.grid_students.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_students.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_students.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_students.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_students.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_students.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_students.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_students.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_students.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_students.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_students.DisplayLayout.Override.CellPadding = 0;
            this.grid_students.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_students.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_students.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_students.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_students.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_students.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_students.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_students.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_students.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_students.Location = new System.Drawing.Point(0, 0);
            this.grid_students.Name = "grid_students";
            this.grid_students.Size = new System.Drawing.Size(1195, 579);
            this.grid_students.TabIndex = 0;
            this.grid_students.Text = "ultraGrid1";
            this.grid_students.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_students_InitializeLayout);
            this.grid_students.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_students_DoubleClickRow);
            this.grid_students.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_students_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_student_detail);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(995, 579);
            // 
            // gb_student_detail
            // 
            this.gb_student_detail.Controls.Add(this.cal_course_date);
            this.gb_student_detail.Controls.Add(this.ultraButton4);
            this.gb_student_detail.Controls.Add(this.ultraButton3);
            this.gb_student_detail.Controls.Add(this.ultraButton2);
            this.gb_student_detail.Controls.Add(this.ultraButton1);
            this.gb_student_detail.Controls.Add(this.cal_created_date);
            this.gb_student_detail.Controls.Add(this.cb_category);
            this.gb_student_detail.Controls.Add(this.cb_course_team);
            this.gb_student_detail.Controls.Add(this.cb_course_group);
            this.gb_student_detail.Controls.Add(this.cb_instructor_type);
            this.gb_student_detail.Controls.Add(this.ultraLabel1);
            this.gb_student_detail.Controls.Add(this.tbx_instructor_text);
            this.gb_student_detail.Controls.Add(this.tbx_teacher_text);
            this.gb_student_detail.Controls.Add(this.tbx_student_city);
            this.gb_student_detail.Controls.Add(this.tbx_instructor_no);
            this.gb_student_detail.Controls.Add(this.tbx_teacher_no);
            this.gb_student_detail.Controls.Add(this.tbx_student_zip);
            this.gb_student_detail.Controls.Add(this.tbx_student_adr);
            this.gb_student_detail.Controls.Add(this.tbx_student_name);
            this.gb_student_detail.Controls.Add(this.tbx_student_no);
            this.gb_student_detail.Controls.Add(this.lbl_student_adr);
            this.gb_student_detail.Controls.Add(this.lbl_student_zip_town);
            this.gb_student_detail.Controls.Add(this.lbl_category);
            this.gb_student_detail.Controls.Add(this.lbl_teacher);
            this.gb_student_detail.Controls.Add(this.lbl_instructor);
            this.gb_student_detail.Controls.Add(this.lbl_instructor_type);
            this.gb_student_detail.Controls.Add(this.lbl_course_group);
            this.gb_student_detail.Controls.Add(this.lbl_created_date);
            this.gb_student_detail.Controls.Add(this.lbl_course_date);
            this.gb_student_detail.Controls.Add(this.lbl_student_name);
            this.gb_student_detail.Controls.Add(this.lbl_student_no);
            this.gb_student_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_student_detail.Location = new System.Drawing.Point(0, 0);
            this.gb_student_detail.Name = "gb_student_detail";
            this.gb_student_detail.Size = new System.Drawing.Size(995, 579);
            this.gb_student_detail.TabIndex = 0;
            this.gb_student_detail.Text = "Elev detaljer";
            // 
            // cal_course_date
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Center";
            this.cal_course_date.Appearance = appearance1;
            this.cal_course_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_course_date.BackColor = System.Drawing.Color.White;
            this.cal_course_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_course_date.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_course_date.FormatString = "dd-MM-yyyy";
            this.cal_course_date.Location = new System.Drawing.Point(101, 274);
            this.cal_course_date.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_course_date.Name = "cal_course_date";
            this.cal_course_date.NullText = "00-00-0000";
            this.cal_course_date.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement1.Days = 1;
            this.cal_course_date.SpinIncrement = dateTimeIncrement1;
            this.cal_course_date.TabIndex = 130;
            this.cal_course_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // ultraButton4
            // 
            this.ultraButton4.Location = new System.Drawing.Point(592, 122);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(171, 23);
            this.ultraButton4.TabIndex = 1000;
            this.ultraButton4.Text = "Månedlig afregning ";
            this.ultraButton4.Visible = false;
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(592, 93);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(171, 23);
            this.ultraButton3.TabIndex = 1000;
            this.ultraButton3.Text = "Deltagerliste_pr_instruktør";
            this.ultraButton3.Visible = false;
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(592, 64);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(171, 23);
            this.ultraButton2.TabIndex = 1000;
            this.ultraButton2.Text = "Elever_pr_kørelærer";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(592, 35);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(171, 23);
            this.ultraButton1.TabIndex = 1000;
            this.ultraButton1.Text = "Deltagerliste";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cal_created_date
            // 
            this.cal_created_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_created_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_created_date.Location = new System.Drawing.Point(101, 328);
            this.cal_created_date.Name = "cal_created_date";
            this.cal_created_date.NullText = "00-00-0000";
            this.cal_created_date.Size = new System.Drawing.Size(106, 21);
            dateTimeIncrement2.Days = 1;
            this.cal_created_date.SpinIncrement = dateTimeIncrement2;
            this.cal_created_date.TabIndex = 130;
            this.cal_created_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.cal_created_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_created_date.Visible = false;
            this.cal_created_date.Leave += new System.EventHandler(this.Fill_rest_date);
            // 
            // cb_category
            // 
            this.cb_category.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "A";
            valueListItem1.DisplayText = "A - Motorcykel";
            valueListItem2.DataValue = "B";
            valueListItem2.DisplayText = "B - Personbil";
            valueListItem3.DataValue = "C";
            valueListItem3.DisplayText = "C - Lastbil";
            valueListItem4.DataValue = "D";
            valueListItem4.DisplayText = "D - Bus";
            valueListItem5.DataValue = "E";
            valueListItem5.DisplayText = "E - Lastbil med påhængskøretøj";
            this.cb_category.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.cb_category.Location = new System.Drawing.Point(101, 138);
            this.cb_category.Name = "cb_category";
            this.cb_category.Size = new System.Drawing.Size(173, 21);
            this.cb_category.TabIndex = 60;
            // 
            // cb_course_team
            // 
            this.cb_course_team.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_course_team.Location = new System.Drawing.Point(101, 301);
            this.cb_course_team.Name = "cb_course_team";
            this.cb_course_team.Size = new System.Drawing.Size(173, 21);
            this.cb_course_team.TabIndex = 150;
            // 
            // cb_course_group
            // 
            this.cb_course_group.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "1 - Uden moms";
            valueListItem7.DataValue = "2";
            valueListItem7.DisplayText = "2 - Med moms";
            valueListItem8.DataValue = "3";
            valueListItem8.DisplayText = "3 - Forsvaret";
            valueListItem9.DataValue = "4";
            valueListItem9.DisplayText = "4 = Andet";
            this.cb_course_group.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cb_course_group.Location = new System.Drawing.Point(101, 246);
            this.cb_course_group.Name = "cb_course_group";
            this.cb_course_group.Size = new System.Drawing.Size(106, 21);
            this.cb_course_group.TabIndex = 120;
            // 
            // cb_instructor_type
            // 
            this.cb_instructor_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem10.DataValue = "H";
            valueListItem10.DisplayText = "Hjælpeinstruktør";
            valueListItem11.DataValue = "S";
            valueListItem11.DisplayText = "SelvInstruktør";
            valueListItem12.DataValue = "K";
            valueListItem12.DisplayText = "K- Andet";
            this.cb_instructor_type.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.cb_instructor_type.Location = new System.Drawing.Point(101, 218);
            this.cb_instructor_type.Name = "cb_instructor_type";
            this.cb_instructor_type.Size = new System.Drawing.Size(106, 21);
            this.cb_instructor_type.TabIndex = 110;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 305);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(39, 16);
            this.ultraLabel1.TabIndex = 1000;
            this.ultraLabel1.Text = "Hold:";
            // 
            // tbx_instructor_text
            // 
            this.tbx_instructor_text.Location = new System.Drawing.Point(213, 192);
            this.tbx_instructor_text.Name = "tbx_instructor_text";
            this.tbx_instructor_text.Size = new System.Drawing.Size(226, 21);
            this.tbx_instructor_text.TabIndex = 100;
            this.tbx_instructor_text.TabStop = false;
            // 
            // tbx_teacher_text
            // 
            this.tbx_teacher_text.Location = new System.Drawing.Point(213, 165);
            this.tbx_teacher_text.Name = "tbx_teacher_text";
            this.tbx_teacher_text.Size = new System.Drawing.Size(226, 21);
            this.tbx_teacher_text.TabIndex = 80;
            this.tbx_teacher_text.TabStop = false;
            // 
            // tbx_student_city
            // 
            this.tbx_student_city.Location = new System.Drawing.Point(213, 111);
            this.tbx_student_city.Name = "tbx_student_city";
            this.tbx_student_city.Size = new System.Drawing.Size(226, 21);
            this.tbx_student_city.TabIndex = 50;
            this.tbx_student_city.TabStop = false;
            // 
            // tbx_instructor_no
            // 
            this.tbx_instructor_no.Location = new System.Drawing.Point(101, 192);
            this.tbx_instructor_no.Name = "tbx_instructor_no";
            this.tbx_instructor_no.Size = new System.Drawing.Size(106, 21);
            this.tbx_instructor_no.TabIndex = 90;
            this.tbx_instructor_no.Enter += new System.EventHandler(this.tbx_instructor_no_Enter);
            this.tbx_instructor_no.Leave += new System.EventHandler(this.tbx_instructor_no_Leave);
            // 
            // tbx_teacher_no
            // 
            this.tbx_teacher_no.Location = new System.Drawing.Point(101, 165);
            this.tbx_teacher_no.Name = "tbx_teacher_no";
            this.tbx_teacher_no.Size = new System.Drawing.Size(106, 21);
            this.tbx_teacher_no.TabIndex = 70;
            this.tbx_teacher_no.Enter += new System.EventHandler(this.tbx_teacher_no_Enter);
            this.tbx_teacher_no.Leave += new System.EventHandler(this.tbx_teacher_no_Leave);
            // 
            // tbx_student_zip
            // 
            this.tbx_student_zip.Location = new System.Drawing.Point(101, 111);
            this.tbx_student_zip.Name = "tbx_student_zip";
            this.tbx_student_zip.Size = new System.Drawing.Size(106, 21);
            this.tbx_student_zip.TabIndex = 40;
            this.tbx_student_zip.Enter += new System.EventHandler(this.tbx_student_zip_Enter);
            this.tbx_student_zip.Leave += new System.EventHandler(this.tbx_student_zip_Leave);
            // 
            // tbx_student_adr
            // 
            this.tbx_student_adr.Location = new System.Drawing.Point(101, 84);
            this.tbx_student_adr.Name = "tbx_student_adr";
            this.tbx_student_adr.Size = new System.Drawing.Size(338, 21);
            this.tbx_student_adr.TabIndex = 30;
            this.tbx_student_adr.Enter += new System.EventHandler(this.tbx_student_adr_Enter);
            // 
            // tbx_student_name
            // 
            this.tbx_student_name.Location = new System.Drawing.Point(101, 57);
            this.tbx_student_name.Name = "tbx_student_name";
            this.tbx_student_name.Size = new System.Drawing.Size(338, 21);
            this.tbx_student_name.TabIndex = 20;
            // 
            // tbx_student_no
            // 
            this.tbx_student_no.Location = new System.Drawing.Point(101, 31);
            this.tbx_student_no.Name = "tbx_student_no";
            this.tbx_student_no.Size = new System.Drawing.Size(106, 21);
            this.tbx_student_no.TabIndex = 10;
            this.tbx_student_no.Leave += new System.EventHandler(this.tbx_student_no_Leave);
            // 
            // lbl_student_adr
            // 
            this.lbl_student_adr.Location = new System.Drawing.Point(6, 88);
            this.lbl_student_adr.Name = "lbl_student_adr";
            this.lbl_student_adr.Size = new System.Drawing.Size(80, 16);
            this.lbl_student_adr.TabIndex = 1000;
            this.lbl_student_adr.Text = "Adresse:";
            // 
            // lbl_student_zip_town
            // 
            this.lbl_student_zip_town.Location = new System.Drawing.Point(6, 115);
            this.lbl_student_zip_town.Name = "lbl_student_zip_town";
            this.lbl_student_zip_town.Size = new System.Drawing.Size(80, 16);
            this.lbl_student_zip_town.TabIndex = 1000;
            this.lbl_student_zip_town.Text = "Postnr / by:";
            // 
            // lbl_category
            // 
            this.lbl_category.Location = new System.Drawing.Point(6, 142);
            this.lbl_category.Name = "lbl_category";
            this.lbl_category.Size = new System.Drawing.Size(80, 16);
            this.lbl_category.TabIndex = 1000;
            this.lbl_category.Text = "Kategori:";
            // 
            // lbl_teacher
            // 
            this.lbl_teacher.Location = new System.Drawing.Point(6, 171);
            this.lbl_teacher.Name = "lbl_teacher";
            this.lbl_teacher.Size = new System.Drawing.Size(80, 16);
            this.lbl_teacher.TabIndex = 1000;
            this.lbl_teacher.Text = "Kørelærer:";
            // 
            // lbl_instructor
            // 
            this.lbl_instructor.Location = new System.Drawing.Point(6, 198);
            this.lbl_instructor.Name = "lbl_instructor";
            this.lbl_instructor.Size = new System.Drawing.Size(80, 16);
            this.lbl_instructor.TabIndex = 1000;
            this.lbl_instructor.Text = "Instruktør:";
            // 
            // lbl_instructor_type
            // 
            this.lbl_instructor_type.Location = new System.Drawing.Point(6, 225);
            this.lbl_instructor_type.Name = "lbl_instructor_type";
            this.lbl_instructor_type.Size = new System.Drawing.Size(80, 16);
            this.lbl_instructor_type.TabIndex = 1000;
            this.lbl_instructor_type.Text = "Selv/Hj. instr.";
            // 
            // lbl_course_group
            // 
            this.lbl_course_group.Location = new System.Drawing.Point(6, 252);
            this.lbl_course_group.Name = "lbl_course_group";
            this.lbl_course_group.Size = new System.Drawing.Size(80, 16);
            this.lbl_course_group.TabIndex = 1000;
            this.lbl_course_group.Text = "Gruppe:";
            // 
            // lbl_created_date
            // 
            this.lbl_created_date.Location = new System.Drawing.Point(6, 334);
            this.lbl_created_date.Name = "lbl_created_date";
            this.lbl_created_date.Size = new System.Drawing.Size(80, 16);
            this.lbl_created_date.TabIndex = 1000;
            this.lbl_created_date.Text = "Oprettet:";
            this.lbl_created_date.Visible = false;
            // 
            // lbl_course_date
            // 
            this.lbl_course_date.Location = new System.Drawing.Point(6, 279);
            this.lbl_course_date.Name = "lbl_course_date";
            this.lbl_course_date.Size = new System.Drawing.Size(80, 16);
            this.lbl_course_date.TabIndex = 1000;
            this.lbl_course_date.Text = "Køredato:";
            // 
            // lbl_student_name
            // 
            this.lbl_student_name.Location = new System.Drawing.Point(6, 61);
            this.lbl_student_name.Name = "lbl_student_name";
            this.lbl_student_name.Size = new System.Drawing.Size(80, 16);
            this.lbl_student_name.TabIndex = 1000;
            this.lbl_student_name.Text = "Navn:";
            // 
            // lbl_student_no
            // 
            this.lbl_student_no.Location = new System.Drawing.Point(6, 35);
            this.lbl_student_no.Name = "lbl_student_no";
            this.lbl_student_no.Size = new System.Drawing.Size(80, 16);
            this.lbl_student_no.TabIndex = 1000;
            this.lbl_student_no.Text = "Elevnr.:";
            // 
            // CYLELIX_student_book_Fill_Panel
            // 
            // 
            // CYLELIX_student_book_Fill_Panel.ClientArea
            // 
            this.CYLELIX_student_book_Fill_Panel.ClientArea.Controls.Add(this.MedlemsKartotek_Fill_Panel);
            this.CYLELIX_student_book_Fill_Panel.ClientArea.Controls.Add(this.grid_navi);
            this.CYLELIX_student_book_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CYLELIX_student_book_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CYLELIX_student_book_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CYLELIX_student_book_Fill_Panel.Name = "CYLELIX_student_book_Fill_Panel";
            this.CYLELIX_student_book_Fill_Panel.Size = new System.Drawing.Size(1209, 637);
            this.CYLELIX_student_book_Fill_Panel.TabIndex = 0;
            // 
            // MedlemsKartotek_Fill_Panel
            // 
            // 
            // MedlemsKartotek_Fill_Panel.ClientArea
            // 
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.tc_CYLELIX_students);
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.MedlemsKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MedlemsKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MedlemsKartotek_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.MedlemsKartotek_Fill_Panel.Name = "MedlemsKartotek_Fill_Panel";
            this.MedlemsKartotek_Fill_Panel.Size = new System.Drawing.Size(1209, 605);
            this.MedlemsKartotek_Fill_Panel.TabIndex = 28;
            // 
            // tc_CYLELIX_students
            // 
            this.tc_CYLELIX_students.Controls.Add(this.ultraTabPageControl1);
            this.tc_CYLELIX_students.Controls.Add(this.ultraTabPageControl2);
            this.tc_CYLELIX_students.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_CYLELIX_students.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_CYLELIX_students.Location = new System.Drawing.Point(0, 0);
            this.tc_CYLELIX_students.Name = "tc_CYLELIX_students";
            this.tc_CYLELIX_students.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_CYLELIX_students.Size = new System.Drawing.Size(1199, 605);
            this.tc_CYLELIX_students.TabIndex = 26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Detaljer";
            this.tc_CYLELIX_students.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tc_CYLELIX_students.TabStop = false;
            this.tc_CYLELIX_students.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tc_CYLELIX_students_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1195, 579);
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1199, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            this.ultraSplitter1.Size = new System.Drawing.Size(10, 605);
            this.ultraSplitter1.TabIndex = 19;
            // 
            // panelRight
            // 
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1209, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 605);
            this.panelRight.TabIndex = 18;
            // 
            // ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "course_teams";
            ultraExplorerBarItem1.Text = "Hold";
            ultraExplorerBarItem1.ToolTipText = "tilføj og redigere hold";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Text = "Opsætning";
            ultraExplorerBarItem2.Key = "attendance_list";
            ultraExplorerBarItem2.Text = "Deltagerliste";
            ultraExplorerBarItem3.Key = "students_pr_teacher";
            ultraExplorerBarItem3.Text = "Elever kørt pr. kørelærer ";
            ultraExplorerBarItem4.Key = "attendance_list_pr_instructor";
            ultraExplorerBarItem4.Text = "Deltagerliste pr. instruktør ";
            ultraExplorerBarItem5.Key = "monthly_settlement";
            ultraExplorerBarItem5.Text = "Månedlig afregning";
            ultraExplorerBarItem6.Key = "PrTeacherPrCategory";
            ultraExplorerBarItem6.Text = "Pr.kørelærer pr.kategori";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6});
            ultraExplorerBarGroup2.Text = "Udskrifter";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(0, 605);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            // 
            // grid_navi
            // 
            this.grid_navi._TitleColumnName = "Name";
            this.grid_navi._Ultragrid = this.grid_students;
            this.grid_navi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grid_navi.Location = new System.Drawing.Point(0, 605);
            this.grid_navi.Name = "grid_navi";
            this.grid_navi.Size = new System.Drawing.Size(1209, 32);
            this.grid_navi.TabIndex = 27;
            // 
            // _CYLELIX_student_book_Toolbars_Dock_Area_Left
            // 
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.Name = "_CYLELIX_student_book_Toolbars_Dock_Area_Left";
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CYLELIX_student_book_Toolbars_Dock_Area_Right
            // 
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1217, 55);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.Name = "_CYLELIX_student_book_Toolbars_Dock_Area_Right";
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CYLELIX_student_book_Toolbars_Dock_Area_Top
            // 
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.Name = "_CYLELIX_student_book_Toolbars_Dock_Area_Top";
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1225, 55);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CYLELIX_student_book_Toolbars_Dock_Area_Bottom
            // 
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.Name = "_CYLELIX_student_book_Toolbars_Dock_Area_Bottom";
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1225, 8);
            this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CYLELIX_student_book
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 700);
            this.Controls.Add(this.CYLELIX_student_book_Fill_Panel);
            this.Controls.Add(this._CYLELIX_student_book_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CYLELIX_student_book_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CYLELIX_student_book_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CYLELIX_student_book_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CYLELIX_student_book";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CYLELIX_student_book";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CYLELIX_student_book_FormClosing);
            this.Load += new System.EventHandler(this.CYLELIX_student_book_Load);
            this.Shown += new System.EventHandler(this.CYLELIX_student_book_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CYLELIX_student_book_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_students)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_student_detail)).EndInit();
            this.gb_student_detail.ResumeLayout(false);
            this.gb_student_detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cal_course_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_created_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_category)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_course_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_course_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_instructor_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_instructor_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_teacher_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_city)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_instructor_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_teacher_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_zip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_adr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_student_no)).EndInit();
            this.CYLELIX_student_book_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CYLELIX_student_book_Fill_Panel.ResumeLayout(false);
            this.MedlemsKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.MedlemsKartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_CYLELIX_students)).EndInit();
            this.tc_CYLELIX_students.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel CYLELIX_student_book_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CYLELIX_student_book_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CYLELIX_student_book_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CYLELIX_student_book_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CYLELIX_student_book_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_CYLELIX_students;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_students;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gb_student_detail;
        private Infragistics.Win.Misc.UltraLabel lbl_student_adr;
        private Infragistics.Win.Misc.UltraLabel lbl_student_zip_town;
        private Infragistics.Win.Misc.UltraLabel lbl_category;
        private Infragistics.Win.Misc.UltraLabel lbl_teacher;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor_type;
        private Infragistics.Win.Misc.UltraLabel lbl_course_group;
        private Infragistics.Win.Misc.UltraLabel lbl_created_date;
        private Infragistics.Win.Misc.UltraLabel lbl_course_date;
        private Infragistics.Win.Misc.UltraLabel lbl_student_name;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_instructor_text;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_teacher_text;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_student_city;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_instructor_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_teacher_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_student_zip;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_student_adr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_student_name;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_student_no;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_instructor_type;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_course_group;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_course_team;
        private Landaro.Functions.GridNavigator grid_navi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_category;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_created_date;
        private Infragistics.Win.Misc.UltraPanel MedlemsKartotek_Fill_Panel;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_course_date;
    }
}
