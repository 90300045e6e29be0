namespace Landaro.Functions
{
    partial class prompt_overdue_items
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel lbl_course_team_to;
        private Infragistics.Win.Misc.UltraLabel lbl_course_team_from;
        private Infragistics.Win.Misc.UltraLabel lbl_date_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_debkre_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_debkre_to;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date;
        public Infragistics.Win.Misc.UltraLabel lbl_debkre_to;
        public Infragistics.Win.Misc.UltraLabel lbl_debkre_from;
        public Infragistics.Win.UltraWinGrid.UltraCombo cb_group_to;
        public Infragistics.Win.UltraWinGrid.UltraCombo cb_group_from;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Cal_StartDate;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CB_UseStartDate;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbActiveOnly;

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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(prompt_overdue_items));
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_group_to = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_group_from = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cal_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_course_team_to = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_course_team_from = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_date_from = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_debkre_to = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_debkre_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_debkre_from = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_debkre_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.Cal_StartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.CB_UseStartDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbActiveOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debkre_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debkre_from)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_group_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_group_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_course_team_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_course_team_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_debkre_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbx_debkre_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_debkre_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbx_debkre_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.Cal_StartDate);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CB_UseStartDate);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CbActiveOnly);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(295, 238);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cb_group_to
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_group_to.DisplayLayout.Appearance = appearance1;
            this.cb_group_to.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_group_to.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_to.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_to.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cb_group_to.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_to.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cb_group_to.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_group_to.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_group_to.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_group_to.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cb_group_to.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_group_to.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cb_group_to.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_group_to.DisplayLayout.Override.CellAppearance = appearance8;
            this.cb_group_to.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_group_to.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_to.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cb_group_to.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cb_group_to.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_group_to.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cb_group_to.DisplayLayout.Override.RowAppearance = appearance11;
            this.cb_group_to.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_group_to.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cb_group_to.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_group_to.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_group_to.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_group_to.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_group_to.Location = new System.Drawing.Point(121, 130);
            this.cb_group_to.Name = "cb_group_to";
            this.cb_group_to.Size = new System.Drawing.Size(123, 22);
            this.cb_group_to.TabIndex = 50;
            this.cb_group_to.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_group_to_InitializeLayout);
            // 
            // cb_group_from
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_group_from.DisplayLayout.Appearance = appearance13;
            this.cb_group_from.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_group_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_from.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_from.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cb_group_from.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_group_from.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cb_group_from.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_group_from.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_group_from.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_group_from.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cb_group_from.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_group_from.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cb_group_from.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_group_from.DisplayLayout.Override.CellAppearance = appearance20;
            this.cb_group_from.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_group_from.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_group_from.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cb_group_from.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cb_group_from.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_group_from.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cb_group_from.DisplayLayout.Override.RowAppearance = appearance23;
            this.cb_group_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_group_from.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cb_group_from.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_group_from.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_group_from.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_group_from.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_group_from.Location = new System.Drawing.Point(121, 102);
            this.cb_group_from.Name = "cb_group_from";
            this.cb_group_from.Size = new System.Drawing.Size(123, 22);
            this.cb_group_from.TabIndex = 40;
            this.cb_group_from.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_group_from_InitializeLayout);
            // 
            // cal_date
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BackColorDisabled = System.Drawing.Color.White;
            appearance25.ForeColor = System.Drawing.Color.Black;
            appearance25.ForeColorDisabled = System.Drawing.Color.Black;
            appearance25.TextHAlignAsString = "Center";
            this.cal_date.Appearance = appearance25;
            this.cal_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date.BackColor = System.Drawing.Color.White;
            this.cal_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date.FormatString = "dd-MM-yyyy";
            this.cal_date.Location = new System.Drawing.Point(121, 21);
            this.cal_date.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date.Name = "cal_date";
            this.cal_date.NullText = "00-00-0000";
            this.cal_date.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement1.Days = 1;
            this.cal_date.SpinIncrement = dateTimeIncrement1;
            this.cal_date.TabIndex = 10;
            this.cal_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date.Enter += new System.EventHandler(this.cal_date_from_Enter);
            // 
            // lbl_course_team_to
            // 
            appearance26.TextVAlignAsString = "Middle";
            this.lbl_course_team_to.Appearance = appearance26;
            this.lbl_course_team_to.Location = new System.Drawing.Point(6, 129);
            this.lbl_course_team_to.Name = "lbl_course_team_to";
            this.lbl_course_team_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_course_team_to.TabIndex = 647;
            this.lbl_course_team_to.Text = "Til gruppe:";
            // 
            // lbl_course_team_from
            // 
            appearance27.TextVAlignAsString = "Middle";
            this.lbl_course_team_from.Appearance = appearance27;
            this.lbl_course_team_from.Location = new System.Drawing.Point(6, 102);
            this.lbl_course_team_from.Name = "lbl_course_team_from";
            this.lbl_course_team_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_course_team_from.TabIndex = 645;
            this.lbl_course_team_from.Text = "Fra gruppe:";
            // 
            // lbl_date_from
            // 
            appearance28.TextVAlignAsString = "Middle";
            this.lbl_date_from.Appearance = appearance28;
            this.lbl_date_from.Location = new System.Drawing.Point(6, 22);
            this.lbl_date_from.Name = "lbl_date_from";
            this.lbl_date_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_from.TabIndex = 641;
            this.lbl_date_from.Text = "Forfaldsdato:";
            // 
            // lbl_debkre_to
            // 
            appearance29.TextVAlignAsString = "Middle";
            this.lbl_debkre_to.Appearance = appearance29;
            this.lbl_debkre_to.Location = new System.Drawing.Point(6, 75);
            this.lbl_debkre_to.Name = "lbl_debkre_to";
            this.lbl_debkre_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_debkre_to.TabIndex = 639;
            this.lbl_debkre_to.Text = "Til debitor:";
            // 
            // tbx_debkre_to
            // 
            this.tbx_debkre_to.Location = new System.Drawing.Point(121, 75);
            this.tbx_debkre_to.Name = "tbx_debkre_to";
            this.tbx_debkre_to.Size = new System.Drawing.Size(123, 21);
            this.tbx_debkre_to.TabIndex = 30;
            this.tbx_debkre_to.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_debkre_to_KeyDown);
            // 
            // lbl_debkre_from
            // 
            appearance30.TextVAlignAsString = "Middle";
            this.lbl_debkre_from.Appearance = appearance30;
            this.lbl_debkre_from.Location = new System.Drawing.Point(6, 48);
            this.lbl_debkre_from.Name = "lbl_debkre_from";
            this.lbl_debkre_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_debkre_from.TabIndex = 637;
            this.lbl_debkre_from.Text = "Fra debitor:";
            // 
            // tbx_debkre_from
            // 
            this.tbx_debkre_from.Location = new System.Drawing.Point(121, 48);
            this.tbx_debkre_from.Name = "tbx_debkre_from";
            this.tbx_debkre_from.Size = new System.Drawing.Size(123, 21);
            this.tbx_debkre_from.TabIndex = 20;
            this.tbx_debkre_from.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_debkre_from_KeyDown);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance31.Image = resources.GetObject("appearance31.Image");
            this.buCancel.Appearance = appearance31;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(158, 175);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 80;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance32.Image = resources.GetObject("appearance32.Image");
            this.buOk.Appearance = appearance32;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(22, 175);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 70;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 238);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(303, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 238);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(311, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 270);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(311, 8);
            // 
            // prompt_overdue_items
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 278);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "prompt_overdue_items";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.print_attendance_list_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.print_attendance_list_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_group_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debkre_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_debkre_from)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
