namespace Landaro.Shared_forms
{
    partial class FakPrompt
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FakPrompt));
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbForfald = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbBilagsDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.cbNummerSerieName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNextFakNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNummerSerieName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextFakNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            // 
            // FakPrompt_Fill_Panel.ClientArea
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbForfald);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsDato);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_report);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbNummerSerieName);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label6);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label4);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label3);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbNextFakNumber);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBetaling);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label13);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsType);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(271, 325);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cbForfald
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance3;
            this.cbForfald.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Location = new System.Drawing.Point(106, 112);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NullText = "00-00-0000";
            this.cbForfald.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement1.Days = 1;
            this.cbForfald.SpinIncrement = dateTimeIncrement1;
            this.cbForfald.TabIndex = 40;
            this.cbForfald.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cbForfald.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbForfald.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.cbForfald.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.cbForfald.Leave += new System.EventHandler(this.Fill_rest_date);
            this.cbForfald.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // cbBilagsDato
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance4;
            this.cbBilagsDato.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.Location = new System.Drawing.Point(106, 50);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NullText = "00-00-0000";
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            dateTimeIncrement2.Days = 1;
            this.cbBilagsDato.SpinIncrement = dateTimeIncrement2;
            this.cbBilagsDato.TabIndex = 20;
            this.cbBilagsDato.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.cbBilagsDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cbBilagsDato.ValueChanged += new System.EventHandler(this.cbBilagsDato_ValueChanged);
            this.cbBilagsDato.Click += new System.EventHandler(this.DateTime_on_Enter);
            this.cbBilagsDato.Enter += new System.EventHandler(this.DateTime_on_Enter);
            this.cbBilagsDato.Leave += new System.EventHandler(this.Fill_rest_date);
            this.cbBilagsDato.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // cb_report
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            this.cb_report.Appearance = appearance5;
            this.cb_report.BackColor = System.Drawing.Color.White;
            this.cb_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cb_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cb_report.LimitToList = true;
            this.cb_report.Location = new System.Drawing.Point(106, 176);
            this.cb_report.Name = "cb_report";
            this.cb_report.Size = new System.Drawing.Size(135, 21);
            this.cb_report.SyncWithCurrencyManager = true;
            this.cb_report.TabIndex = 60;
            this.cb_report.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(16, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 646;
            this.label5.Text = "Rapportlayout";
            // 
            // cbNummerSerieName
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.cbNummerSerieName.Appearance = appearance6;
            this.cbNummerSerieName.BackColor = System.Drawing.Color.White;
            this.cbNummerSerieName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Ekstern";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Intern";
            this.cbNummerSerieName.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.cbNummerSerieName.LimitToList = true;
            this.cbNummerSerieName.Location = new System.Drawing.Point(106, 149);
            this.cbNummerSerieName.Name = "cbNummerSerieName";
            this.cbNummerSerieName.Size = new System.Drawing.Size(135, 21);
            this.cbNummerSerieName.TabIndex = 50;
            this.cbNummerSerieName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(16, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 645;
            this.label6.Text = "Nummerserie";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(16, 244);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(209, 13);
            this.label4.TabIndex = 641;
            this.label4.Text = "NB.: Nr. \"0\" så tages næste nr. automatisk";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(16, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 640;
            this.label3.Text = "Tast faktura nr.";
            this.label3.Visible = false;
            // 
            // tbNextFakNumber
            // 
            this.tbNextFakNumber.Enabled = false;
            this.tbNextFakNumber.Location = new System.Drawing.Point(106, 220);
            this.tbNextFakNumber.MaskInput = "nnnnnnnnn";
            this.tbNextFakNumber.MinValue = 0;
            this.tbNextFakNumber.Name = "tbNextFakNumber";
            this.tbNextFakNumber.NullText = "0";
            this.tbNextFakNumber.PromptChar = ' ';
            this.tbNextFakNumber.Size = new System.Drawing.Size(135, 21);
            this.tbNextFakNumber.TabIndex = 4;
            this.tbNextFakNumber.Visible = false;
            this.tbNextFakNumber.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // cbBetaling
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance8;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance15;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance18;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(106, 84);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.Size = new System.Drawing.Size(135, 22);
            this.cbBetaling.TabIndex = 30;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            this.cbBetaling.AfterCloseUp += new System.EventHandler(this.cal_dueDate);
            this.cbBetaling.ValueChanged += new System.EventHandler(this.cal_dueDate);
            this.cbBetaling.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(16, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 639;
            this.label13.Text = "Betaling";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(16, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 637;
            this.label2.Text = "Forfaldsdato";
            // 
            // buCancel
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(144, 261);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 80;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(29, 261);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 70;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbBilagsType
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance20.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance20.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance20;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbBilagsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem6.DataValue = ((short)(0));
            valueListItem6.DisplayText = "Alt";
            valueListItem7.DataValue = ((short)(1));
            valueListItem7.DisplayText = "Følgeseddel";
            valueListItem8.DataValue = ((short)(2));
            valueListItem8.DisplayText = "Lever nu";
            this.cbBilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.cbBilagsType.LimitToList = true;
            this.cbBilagsType.Location = new System.Drawing.Point(106, 20);
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbBilagsType.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsType.SyncWithCurrencyManager = true;
            this.cbBilagsType.TabIndex = 10;
            this.cbBilagsType.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Metode";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(16, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 61;
            this.label10.Text = "Bilagsdato";
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 325);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(279, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 325);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(287, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 357);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(287, 8);
            // 
            // FakPrompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(287, 365);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FakPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FakPrompt";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FakPrompt_Load);
            this.Shown += new System.EventHandler(this.FakPrompt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FakPrompt_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FakPrompt_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNummerSerieName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextFakNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private System.Windows.Forms.Label label2;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNextFakNumber;
        private System.Windows.Forms.Label label4;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        private System.Windows.Forms.Label label6;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbNummerSerieName;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_report;
        private System.Windows.Forms.Label label5;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbBilagsDato;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbForfald;
    }
}
