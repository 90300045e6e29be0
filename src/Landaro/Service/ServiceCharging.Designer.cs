namespace Landaro.Service
{
    partial class ServiceCharging
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceCharging));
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraGridMemFee = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tbTotalGroupAndSub = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uBuGetMembers = new Infragistics.Win.Misc.UltraButton();
            this.label8 = new System.Windows.Forms.Label();
            this.buPrint = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.buPrintList = new Infragistics.Win.Misc.UltraButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.SaveToXML = new System.Windows.Forms.Button();
            this.lCabinetCountNow = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.uBuGodkend = new Infragistics.Win.Misc.UltraButton();
            this.label29 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.cbType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbMedtagTidligere = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.ucbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label1 = new System.Windows.Forms.Label();
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMemFee)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(947, 740);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.ultraGridMemFee);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(947, 644);
            this.panel4.TabIndex = 623;
            // 
            // ultraGridMemFee
            // 
            this.ultraGridMemFee.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridMemFee.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMemFee.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMemFee.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridMemFee.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridMemFee.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridMemFee.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridMemFee.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridMemFee.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMemFee.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMemFee.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridMemFee.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.ultraGridMemFee.DisplayLayout.Override.CellPadding = 0;
            this.ultraGridMemFee.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGridMemFee.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveRow;
            this.ultraGridMemFee.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ultraGridMemFee.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridMemFee.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.ultraGridMemFee.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridMemFee.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridMemFee.DisplayLayout.UseFixedHeaders = true;
            this.ultraGridMemFee.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridMemFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridMemFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridMemFee.Location = new System.Drawing.Point(0, 180);
            this.ultraGridMemFee.Name = "ultraGridMemFee";
            this.ultraGridMemFee.Size = new System.Drawing.Size(945, 462);
            this.ultraGridMemFee.TabIndex = 623;
            this.ultraGridMemFee.Text = "ultraGrid1";
            this.ultraGridMemFee.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridMemFee_InitializeLayout);
            this.ultraGridMemFee.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridMemFee_InitializeRow);
            this.ultraGridMemFee.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(945, 180);
            this.panel1.TabIndex = 622;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.tbTotalGroupAndSub);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(455, 166);
            this.panel8.TabIndex = 621;
            // 
            // tbTotalGroupAndSub
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Right";
            this.tbTotalGroupAndSub.Appearance = appearance1;
            this.tbTotalGroupAndSub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tbTotalGroupAndSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalGroupAndSub.Location = new System.Drawing.Point(80, 89);
            this.tbTotalGroupAndSub.Name = "tbTotalGroupAndSub";
            this.tbTotalGroupAndSub.ReadOnly = true;
            this.tbTotalGroupAndSub.Size = new System.Drawing.Size(356, 41);
            this.tbTotalGroupAndSub.TabIndex = 607;
            this.tbTotalGroupAndSub.UseAppStyling = false;
            this.tbTotalGroupAndSub.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label22.Location = new System.Drawing.Point(10, 99);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 25);
            this.label22.TabIndex = 606;
            this.label22.Text = "Total";
            this.label22.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.uBuGetMembers);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.buPrint);
            this.panel5.Controls.Add(this.pictureBox7);
            this.panel5.Controls.Add(this.buPrintList);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Location = new System.Drawing.Point(464, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(162, 166);
            this.panel5.TabIndex = 618;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(17, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 606;
            this.pictureBox1.TabStop = false;
            // 
            // uBuGetMembers
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.uBuGetMembers.Appearance = appearance2;
            this.uBuGetMembers.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.uBuGetMembers.Location = new System.Drawing.Point(17, 36);
            this.uBuGetMembers.Name = "uBuGetMembers";
            this.uBuGetMembers.Padding = new System.Drawing.Size(15, 0);
            this.uBuGetMembers.ShowOutline = false;
            this.uBuGetMembers.Size = new System.Drawing.Size(109, 40);
            this.uBuGetMembers.TabIndex = 551;
            this.uBuGetMembers.Text = "Start";
            this.uBuGetMembers.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uBuGetMembers.Click += new System.EventHandler(this.uBuGetMembers_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label8.Location = new System.Drawing.Point(42, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 569;
            this.label8.Text = "Find";
            // 
            // buPrint
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buPrint.Appearance = appearance3;
            this.buPrint.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buPrint.Enabled = false;
            this.buPrint.Location = new System.Drawing.Point(17, 109);
            this.buPrint.Name = "buPrint";
            this.buPrint.Padding = new System.Drawing.Size(3, 0);
            this.buPrint.ShowOutline = false;
            this.buPrint.Size = new System.Drawing.Size(108, 40);
            this.buPrint.TabIndex = 603;
            this.buPrint.Text = "Print";
            this.buPrint.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrint.Click += new System.EventHandler(this.buPrint_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(17, 83);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 614;
            this.pictureBox7.TabStop = false;
            // 
            // buPrintList
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buPrintList.Appearance = appearance4;
            this.buPrintList.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buPrintList.Enabled = false;
            this.buPrintList.Location = new System.Drawing.Point(91, 83);
            this.buPrintList.Name = "buPrintList";
            this.buPrintList.Padding = new System.Drawing.Size(3, 0);
            this.buPrintList.ShowOutline = false;
            this.buPrintList.Size = new System.Drawing.Size(64, 19);
            this.buPrintList.TabIndex = 615;
            this.buPrintList.Text = "Ret";
            this.buPrintList.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrintList.Visible = false;
            this.buPrintList.Click += new System.EventHandler(this.buPrintList_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(42, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 616;
            this.label7.Text = "Oversigt";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Controls.Add(this.SaveToXML);
            this.panel6.Controls.Add(this.lCabinetCountNow);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.uBuGodkend);
            this.panel6.Controls.Add(this.label29);
            this.panel6.Location = new System.Drawing.Point(632, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(161, 166);
            this.panel6.TabIndex = 619;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(22, 49);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 607;
            this.pictureBox4.TabStop = false;
            // 
            // SaveToXML
            // 
            this.SaveToXML.Enabled = false;
            this.SaveToXML.Location = new System.Drawing.Point(112, 31);
            this.SaveToXML.Name = "SaveToXML";
            this.SaveToXML.Size = new System.Drawing.Size(28, 23);
            this.SaveToXML.TabIndex = 537;
            this.SaveToXML.Text = "Eksport";
            this.SaveToXML.UseVisualStyleBackColor = true;
            this.SaveToXML.Visible = false;
            // 
            // lCabinetCountNow
            // 
            this.lCabinetCountNow.AutoSize = true;
            this.lCabinetCountNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCabinetCountNow.ForeColor = System.Drawing.Color.Green;
            this.lCabinetCountNow.Location = new System.Drawing.Point(107, 6);
            this.lCabinetCountNow.Name = "lCabinetCountNow";
            this.lCabinetCountNow.Size = new System.Drawing.Size(14, 15);
            this.lCabinetCountNow.TabIndex = 588;
            this.lCabinetCountNow.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.SystemColors.Control;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label20.Location = new System.Drawing.Point(48, 54);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 535;
            this.label20.Text = "Godkend";
            // 
            // uBuGodkend
            // 
            appearance5.Image = resources.GetObject("appearance5.Image");
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.uBuGodkend.Appearance = appearance5;
            this.uBuGodkend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.uBuGodkend.Enabled = false;
            this.uBuGodkend.Location = new System.Drawing.Point(22, 76);
            this.uBuGodkend.Name = "uBuGodkend";
            this.uBuGodkend.Padding = new System.Drawing.Size(15, 0);
            this.uBuGodkend.ShowOutline = false;
            this.uBuGodkend.Size = new System.Drawing.Size(109, 40);
            this.uBuGodkend.TabIndex = 533;
            this.uBuGodkend.Text = "Godkend";
            this.uBuGodkend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uBuGodkend.Click += new System.EventHandler(this.uBuGodkend_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Green;
            this.label29.Location = new System.Drawing.Point(3, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(98, 15);
            this.label29.TabIndex = 605;
            this.label29.Text = "Antal behandlet: ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ultraPictureBox1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(947, 96);
            this.panel3.TabIndex = 622;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(863, 6);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox1.Size = new System.Drawing.Size(78, 76);
            this.ultraPictureBox1.TabIndex = 623;
            this.ultraPictureBox1.UseAppStyling = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.cbType);
            this.panel2.Controls.Add(this.cbMedtagTidligere);
            this.panel2.Controls.Add(this.ucbYear);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.ucbMonth);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dtpInvoiceDate);
            this.panel2.Controls.Add(this.pictureBox9);
            this.panel2.Controls.Add(this.pictureBox6);
            this.panel2.Controls.Add(this.dtpToDate);
            this.panel2.Controls.Add(this.dtpFromDate);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(8, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 77);
            this.panel2.TabIndex = 619;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(611, 14);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(31, 13);
            this.label50.TabIndex = 626;
            this.label50.Text = "Type";
            // 
            // cbType
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Center";
            this.cbType.Appearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbType.DisplayLayout.Appearance = appearance7;
            this.cbType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.cbType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbType.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.cbType.DisplayLayout.MaxColScrollRegions = 1;
            this.cbType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbType.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbType.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.cbType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbType.DisplayLayout.Override.CellAppearance = appearance14;
            this.cbType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbType.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.cbType.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.cbType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.cbType.DisplayLayout.Override.RowAppearance = appearance17;
            this.cbType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbType.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.cbType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbType.Location = new System.Drawing.Point(651, 9);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(179, 22);
            this.cbType.TabIndex = 625;
            this.cbType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbType_InitializeLayout);
            this.cbType.TextChanged += new System.EventHandler(this.cbType_TextChanged);
            // 
            // cbMedtagTidligere
            // 
            this.cbMedtagTidligere.AutoSize = true;
            this.cbMedtagTidligere.BackColor = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.Location = new System.Drawing.Point(273, 38);
            this.cbMedtagTidligere.Name = "cbMedtagTidligere";
            this.cbMedtagTidligere.Size = new System.Drawing.Size(209, 17);
            this.cbMedtagTidligere.TabIndex = 624;
            this.cbMedtagTidligere.Text = "Medtag tidligere ikke opkrævet linjer?";
            this.cbMedtagTidligere.UseAppStyling = false;
            this.cbMedtagTidligere.CheckedChanged += new System.EventHandler(this.cbMedtagTidligere_CheckedChanged);
            // 
            // ucbYear
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ucbYear.Appearance = appearance19;
            this.ucbYear.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucbYear.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.ucbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Indeværende år";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Næste år";
            this.ucbYear.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucbYear.Location = new System.Drawing.Point(273, 10);
            this.ucbYear.Name = "ucbYear";
            this.ucbYear.Size = new System.Drawing.Size(118, 21);
            this.ucbYear.TabIndex = 623;
            this.ucbYear.SelectionChangeCommitted += new System.EventHandler(this.ucbYear_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(38, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 622;
            this.label3.Text = "Vælg måned";
            // 
            // ucbMonth
            // 
            appearance20.TextHAlignAsString = "Center";
            this.ucbMonth.Appearance = appearance20;
            this.ucbMonth.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucbMonth.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.ucbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucbMonth.Location = new System.Drawing.Point(111, 10);
            this.ucbMonth.Name = "ucbMonth";
            this.ucbMonth.Size = new System.Drawing.Size(156, 21);
            this.ucbMonth.TabIndex = 621;
            this.ucbMonth.SelectionChangeCommitted += new System.EventHandler(this.ucbMonth_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label2.Location = new System.Drawing.Point(439, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 620;
            this.label2.Text = "Fakturadato";
            // 
            // dtpInvoiceDate
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.Appearance = appearance21;
            this.dtpInvoiceDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpInvoiceDate.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpInvoiceDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(509, 10);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.NullText = "00-00-0000";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(96, 21);
            this.dtpInvoiceDate.TabIndex = 619;
            this.dtpInvoiceDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpInvoiceDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(413, 11);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(12, 10);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // dtpToDate
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance22;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtpToDate.Location = new System.Drawing.Point(192, 37);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.ReadOnly = true;
            this.dtpToDate.Size = new System.Drawing.Size(75, 21);
            this.dtpToDate.TabIndex = 615;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpToDate.TabStop = false;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // dtpFromDate
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance23;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dtpFromDate.Location = new System.Drawing.Point(111, 37);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.ReadOnly = true;
            this.dtpFromDate.Size = new System.Drawing.Size(75, 21);
            this.dtpFromDate.TabIndex = 613;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpFromDate.TabStop = false;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(38, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 614;
            this.label1.Text = "Periode:";
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(955, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(963, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 772);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(963, 8);
            // 
            // ServiceCharging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 780);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ServiceCharging";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Service oprettelse";
            this.Load += new System.EventHandler(this.AbbCharging_Load);
            this.Shown += new System.EventHandler(this.ServiceCharging_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMemFee)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button SaveToXML;
        private System.Windows.Forms.Label lCabinetCountNow;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.Misc.UltraButton uBuGodkend;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton uBuGetMembers;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton buPrint;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Infragistics.Win.Misc.UltraButton buPrintList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpInvoiceDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbMonth;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMemFee;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedtagTidligere;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotalGroupAndSub;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbType;
    }
}
