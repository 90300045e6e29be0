namespace Landaro.Functions
{
    partial class ProjPrompt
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
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjPrompt));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbProjAkiver = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbProjNo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.tbProjLoesning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.tbProjBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbProjInternTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbOverforNulFaktura = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lFakturaTotaler = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjAkiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjLoesning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjInternTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverforNulFaktura)).BeginInit();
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
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lFakturaTotaler);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbOverforNulFaktura);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbProjInternTxt);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label8);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label7);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbProjBeskrivelse);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label6);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbProjLoesning);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbProjAkiver);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label4);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbFiles);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbProjNo);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBeskrivelse);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label3);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBetaling);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label13);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbForfald);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsDato);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(636, 472);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(30, 344);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(244, 13);
            this.label5.TabIndex = 647;
            this.label5.Text = "( Projekt fjernes fra denne liste [SLETTES IKKE] )";
            // 
            // cbProjAkiver
            // 
            this.cbProjAkiver.AutoSize = true;
            this.cbProjAkiver.Location = new System.Drawing.Point(33, 324);
            this.cbProjAkiver.Name = "cbProjAkiver";
            this.cbProjAkiver.Size = new System.Drawing.Size(200, 17);
            this.cbProjAkiver.TabIndex = 646;
            this.cbProjAkiver.Text = "Akivering af projekt ved afslutning?";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 299);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 645;
            this.label4.Text = "Projplysninger handlinger";
            // 
            // cbFiles
            // 
            this.cbFiles.AutoSize = true;
            this.cbFiles.Location = new System.Drawing.Point(32, 268);
            this.cbFiles.Name = "cbFiles";
            this.cbFiles.Size = new System.Drawing.Size(149, 17);
            this.cbFiles.TabIndex = 644;
            this.cbFiles.Text = "Overfør vedhæftede filer?";
            // 
            // cbProjNo
            // 
            this.cbProjNo.AutoSize = true;
            this.cbProjNo.Location = new System.Drawing.Point(33, 245);
            this.cbProjNo.Name = "cbProjNo";
            this.cbProjNo.Size = new System.Drawing.Size(235, 17);
            this.cbProjNo.TabIndex = 643;
            this.cbProjNo.Text = "Overfør projekt nr. som linje i beskrivelse?";
            // 
            // cbBeskrivelse
            // 
            this.cbBeskrivelse.AutoSize = true;
            this.cbBeskrivelse.Location = new System.Drawing.Point(33, 222);
            this.cbBeskrivelse.Name = "cbBeskrivelse";
            this.cbBeskrivelse.Size = new System.Drawing.Size(125, 17);
            this.cbBeskrivelse.TabIndex = 642;
            this.cbBeskrivelse.Text = "Overfør beskrivelse?";
            this.cbBeskrivelse.CheckStateChanged += new System.EventHandler(this.cbBeskrivelse_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 13);
            this.label3.TabIndex = 641;
            this.label3.Text = "Projoplysninger til faktura/ordre";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 640;
            this.label1.Text = "Fakturaoplysninger Dato og betaling";
            // 
            // cbBetaling
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbBetaling.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbBetaling.DisplayLayout.Appearance = appearance2;
            this.cbBetaling.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbBetaling.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cbBetaling.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbBetaling.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cbBetaling.DisplayLayout.MaxColScrollRegions = 1;
            this.cbBetaling.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbBetaling.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbBetaling.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cbBetaling.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbBetaling.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbBetaling.DisplayLayout.Override.CellAppearance = appearance9;
            this.cbBetaling.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbBetaling.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cbBetaling.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cbBetaling.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cbBetaling.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbBetaling.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cbBetaling.DisplayLayout.Override.RowAppearance = appearance12;
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbBetaling.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cbBetaling.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbBetaling.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbBetaling.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbBetaling.Location = new System.Drawing.Point(106, 84);
            this.cbBetaling.Name = "cbBetaling";
            this.cbBetaling.Size = new System.Drawing.Size(135, 22);
            this.cbBetaling.TabIndex = 2;
            this.cbBetaling.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbBetaling_InitializeLayout);
            this.cbBetaling.AfterCloseUp += new System.EventHandler(this.cbBetaling_AfterCloseUp);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(30, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 639;
            this.label13.Text = "Betaling";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(30, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 637;
            this.label2.Text = "Forfaldsdato";
            // 
            // cbForfald
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Center";
            this.cbForfald.Appearance = appearance14;
            this.cbForfald.BackColor = System.Drawing.Color.White;
            this.cbForfald.Location = new System.Drawing.Point(106, 112);
            this.cbForfald.Name = "cbForfald";
            this.cbForfald.NonAutoSizeHeight = 21;
            this.cbForfald.ReadOnly = true;
            this.cbForfald.Size = new System.Drawing.Size(135, 21);
            this.cbForfald.TabIndex = 3;
            this.cbForfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // buCancel
            // 
            appearance22.Image = resources.GetObject("appearance22.Image");
            this.buCancel.Appearance = appearance22;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(148, 395);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance21.Image = resources.GetObject("appearance21.Image");
            this.buOk.Appearance = appearance21;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(33, 395);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(30, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 61;
            this.label10.Text = "Bilagsdato";
            // 
            // cbBilagsDato
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance15;
            this.cbBilagsDato.BackColor = System.Drawing.Color.White;
            this.cbBilagsDato.Location = new System.Drawing.Point(106, 47);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.NonAutoSizeHeight = 21;
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsDato.TabIndex = 1;
            this.cbBilagsDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbBilagsDato.AfterCloseUp += new System.EventHandler(this.cbBilagsDato_AfterCloseUp);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 472);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(644, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 472);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(652, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 504);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(652, 8);
            // 
            // tbProjLoesning
            // 
            this.tbProjLoesning.AcceptsReturn = true;
            this.tbProjLoesning.AccessibleDescription = "";
            this.tbProjLoesning.AccessibleName = "";
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.Green;
            appearance16.TextHAlignAsString = "Left";
            this.tbProjLoesning.Appearance = appearance16;
            this.tbProjLoesning.BackColor = System.Drawing.Color.White;
            this.tbProjLoesning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjLoesning.Location = new System.Drawing.Point(299, 182);
            this.tbProjLoesning.Multiline = true;
            this.tbProjLoesning.Name = "tbProjLoesning";
            this.tbProjLoesning.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbProjLoesning.Size = new System.Drawing.Size(312, 128);
            this.tbProjLoesning.TabIndex = 648;
            this.tbProjLoesning.UseAppStyling = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(296, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(270, 13);
            this.label6.TabIndex = 649;
            this.label6.Text = "Projekt BESKRIVELSE ( Dette kan blive faktura tekst )";
            // 
            // tbProjBeskrivelse
            // 
            this.tbProjBeskrivelse.AcceptsReturn = true;
            this.tbProjBeskrivelse.AccessibleDescription = "";
            this.tbProjBeskrivelse.AccessibleName = "";
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance17.TextHAlignAsString = "Left";
            this.tbProjBeskrivelse.Appearance = appearance17;
            this.tbProjBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbProjBeskrivelse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjBeskrivelse.Location = new System.Drawing.Point(299, 35);
            this.tbProjBeskrivelse.Multiline = true;
            this.tbProjBeskrivelse.Name = "tbProjBeskrivelse";
            this.tbProjBeskrivelse.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbProjBeskrivelse.Size = new System.Drawing.Size(312, 128);
            this.tbProjBeskrivelse.TabIndex = 650;
            this.tbProjBeskrivelse.UseAppStyling = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(296, 166);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 13);
            this.label7.TabIndex = 651;
            this.label7.Text = "Projekt LØSNINGS beskrivelse";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(296, 313);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(145, 13);
            this.label8.TabIndex = 652;
            this.label8.Text = "Projekt INTERN beskrivelse";
            // 
            // tbProjInternTxt
            // 
            this.tbProjInternTxt.AcceptsReturn = true;
            this.tbProjInternTxt.AccessibleDescription = "";
            this.tbProjInternTxt.AccessibleName = "";
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Red;
            appearance18.TextHAlignAsString = "Left";
            this.tbProjInternTxt.Appearance = appearance18;
            this.tbProjInternTxt.BackColor = System.Drawing.Color.White;
            this.tbProjInternTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjInternTxt.Location = new System.Drawing.Point(299, 329);
            this.tbProjInternTxt.Multiline = true;
            this.tbProjInternTxt.Name = "tbProjInternTxt";
            this.tbProjInternTxt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbProjInternTxt.Size = new System.Drawing.Size(312, 128);
            this.tbProjInternTxt.TabIndex = 653;
            this.tbProjInternTxt.UseAppStyling = false;
            // 
            // cbOverforNulFaktura
            // 
            this.cbOverforNulFaktura.AutoSize = true;
            this.cbOverforNulFaktura.Location = new System.Drawing.Point(32, 166);
            this.cbOverforNulFaktura.Name = "cbOverforNulFaktura";
            this.cbOverforNulFaktura.Size = new System.Drawing.Size(129, 17);
            this.cbOverforNulFaktura.TabIndex = 654;
            this.cbOverforNulFaktura.Text = "Overfør NUL faktura?";
            this.cbOverforNulFaktura.CheckStateChanged += new System.EventHandler(this.cbOverforNulFaktura_CheckStateChanged);
            // 
            // lFakturaTotaler
            // 
            this.lFakturaTotaler.AutoSize = true;
            this.lFakturaTotaler.BackColor = System.Drawing.Color.Transparent;
            this.lFakturaTotaler.Location = new System.Drawing.Point(30, 150);
            this.lFakturaTotaler.Name = "lFakturaTotaler";
            this.lFakturaTotaler.Size = new System.Drawing.Size(72, 13);
            this.lFakturaTotaler.TabIndex = 655;
            this.lFakturaTotaler.Text = "Faktura total: ";
            // 
            // ProjPrompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(652, 512);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProjePrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Projekt afslutning";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FakPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbProjAkiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjLoesning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjInternTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOverforNulFaktura)).EndInit();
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
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label2;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        public Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbFiles;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbProjNo;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbBeskrivelse;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbProjAkiver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbProjLoesning;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbProjBeskrivelse;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbProjInternTxt;
        public System.Windows.Forms.Label lFakturaTotaler;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOverforNulFaktura;
    }
}
