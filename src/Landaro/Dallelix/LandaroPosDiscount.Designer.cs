namespace Landaro.Dallelix
{
    partial class LandaroPosDiscount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroPosDiscount));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(15);
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new System.Windows.Forms.Button();
            this.buEnter = new System.Windows.Forms.Button();
            this.gbKasser = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbRabatBelob = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabatProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAfrundetAfter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbTotalSalgAfter = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
            this.pTastatur = new Infragistics.Win.Misc.UltraPanel();
            this.touchKeyBoardNumTal1 = new TouchKeyBoard.TouchKeyBoardNumTal();
            this.tbAfrundet = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbTotalSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbKasser)).BeginInit();
            this.gbKasser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundetAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalgAfter)).BeginInit();
            this.pTastatur.ClientArea.SuspendLayout();
            this.pTastatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelBund
            // 
            this.PanelBund.ClientArea.Controls.Add(this.buCancel);
            this.PanelBund.ClientArea.Controls.Add(this.buEnter);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(8, 461);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(647, 89);
            this.PanelBund.TabIndex = 590;
            // 
            // buCancel
            // 
            this.buCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buCancel.BackColor = System.Drawing.Color.LightGray;
            this.buCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCancel.BackgroundImage")));
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatAppearance.BorderSize = 0;
            this.buCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buCancel.Location = new System.Drawing.Point(209, 17);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(110, 55);
            this.buCancel.TabIndex = 5;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseMnemonic = false;
            this.buCancel.UseVisualStyleBackColor = false;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buEnter
            // 
            this.buEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buEnter.BackColor = System.Drawing.Color.LightGray;
            this.buEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buEnter.BackgroundImage")));
            this.buEnter.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatAppearance.BorderSize = 0;
            this.buEnter.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buEnter.Location = new System.Drawing.Point(325, 17);
            this.buEnter.Name = "buEnter";
            this.buEnter.Size = new System.Drawing.Size(110, 55);
            this.buEnter.TabIndex = 4;
            this.buEnter.Text = "Godkend";
            this.buEnter.UseMnemonic = false;
            this.buEnter.UseVisualStyleBackColor = false;
            this.buEnter.Click += new System.EventHandler(this.buEnter_Click);
            // 
            // gbKasser
            // 
            appearance1.BackColor = System.Drawing.Color.Gray;
            this.gbKasser.Appearance = appearance1;
            this.gbKasser.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbKasser.Controls.Add(this.ultraCalculator1);
            this.gbKasser.Controls.Add(this.tbRabatBelob);
            this.gbKasser.Controls.Add(this.tbRabatProcent);
            this.gbKasser.Controls.Add(this.ultraLabel9);
            this.gbKasser.Controls.Add(this.ultraLabel8);
            this.gbKasser.Controls.Add(this.ultraLabel7);
            this.gbKasser.Controls.Add(this.tbAfrundetAfter);
            this.gbKasser.Controls.Add(this.tbTotalSalgAfter);
            this.gbKasser.Controls.Add(this.ultraLabel4);
            this.gbKasser.Controls.Add(this.ultraLabel6);
            this.gbKasser.Controls.Add(this.ultraLabel3);
            this.gbKasser.Controls.Add(this.ultraLabel2);
            this.gbKasser.Controls.Add(this.tbDisplay);
            this.gbKasser.Controls.Add(this.pTastatur);
            this.gbKasser.Controls.Add(this.tbAfrundet);
            this.gbKasser.Controls.Add(this.tbTotalSalg);
            this.gbKasser.Controls.Add(this.ultraLabel5);
            this.gbKasser.Controls.Add(this.ultraLabel1);
            this.gbKasser.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbKasser.HeaderAppearance = appearance2;
            this.gbKasser.Location = new System.Drawing.Point(8, 32);
            this.gbKasser.Name = "gbKasser";
            this.gbKasser.Size = new System.Drawing.Size(647, 429);
            this.gbKasser.TabIndex = 591;
            this.gbKasser.Text = "Slutrabat på salg";
            // 
            // tbRabatBelob
            // 
            this.tbRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbRabatBelob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatBelob.Location = new System.Drawing.Point(138, 95);
            this.tbRabatBelob.MaskInput = "{double:8.2}";
            this.tbRabatBelob.Name = "tbRabatBelob";
            this.tbRabatBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatBelob.PromptChar = ' ';
            this.tbRabatBelob.Size = new System.Drawing.Size(192, 41);
            this.tbRabatBelob.TabIndex = 3;
            this.tbRabatBelob.Enter += new System.EventHandler(this.tbRabatBelob_Enter);
            this.tbRabatBelob.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatBelob_KeyPress);
            this.tbRabatBelob.Leave += new System.EventHandler(this.tbRabatBelob_Leave);
            // 
            // tbRabatProcent
            // 
            this.tbRabatProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbRabatProcent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRabatProcent.Location = new System.Drawing.Point(138, 48);
            this.tbRabatProcent.MaskInput = "{double:3.5}";
            this.tbRabatProcent.MaxValue = 100D;
            this.tbRabatProcent.MinValue = 0D;
            this.tbRabatProcent.Name = "tbRabatProcent";
            this.tbRabatProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRabatProcent.PromptChar = ' ';
            this.tbRabatProcent.Size = new System.Drawing.Size(192, 41);
            this.tbRabatProcent.TabIndex = 2;
            this.tbRabatProcent.Enter += new System.EventHandler(this.tbRabatProcent_Enter);
            this.tbRabatProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRabatProcent_KeyPress);
            this.tbRabatProcent.Leave += new System.EventHandler(this.tbRabatProcent_Leave);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(138, 22);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(89, 21);
            this.ultraLabel9.TabIndex = 146;
            this.ultraLabel9.Text = "Rabat givet";
            this.ultraLabel9.UseAppStyling = false;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(138, 161);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(136, 21);
            this.ultraLabel8.TabIndex = 145;
            this.ultraLabel8.Text = "At betale før rabat";
            this.ultraLabel8.UseAppStyling = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(138, 283);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(150, 21);
            this.ultraLabel7.TabIndex = 144;
            this.ultraLabel7.Text = "At betale efter rabat";
            this.ultraLabel7.UseAppStyling = false;
            // 
            // tbAfrundetAfter
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbAfrundetAfter.Appearance = appearance3;
            this.tbAfrundetAfter.BackColor = System.Drawing.Color.White;
            this.tbAfrundetAfter.Enabled = false;
            this.tbAfrundetAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAfrundetAfter.Location = new System.Drawing.Point(138, 355);
            this.tbAfrundetAfter.MaskInput = "{double:-8.2}";
            this.tbAfrundetAfter.Name = "tbAfrundetAfter";
            this.tbAfrundetAfter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAfrundetAfter.PromptChar = ' ';
            this.tbAfrundetAfter.ReadOnly = true;
            this.tbAfrundetAfter.Size = new System.Drawing.Size(192, 39);
            this.tbAfrundetAfter.TabIndex = 100;
            this.tbAfrundetAfter.TabStop = false;
            this.tbAfrundetAfter.UseAppStyling = false;
            // 
            // tbTotalSalgAfter
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbTotalSalgAfter.Appearance = appearance4;
            this.tbTotalSalgAfter.BackColor = System.Drawing.Color.White;
            this.tbTotalSalgAfter.Enabled = false;
            this.tbTotalSalgAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalSalgAfter.Location = new System.Drawing.Point(138, 310);
            this.tbTotalSalgAfter.MaskInput = "{double:-8.2}";
            this.tbTotalSalgAfter.Name = "tbTotalSalgAfter";
            this.tbTotalSalgAfter.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalSalgAfter.PromptChar = ' ';
            this.tbTotalSalgAfter.ReadOnly = true;
            this.tbTotalSalgAfter.Size = new System.Drawing.Size(192, 39);
            this.tbTotalSalgAfter.TabIndex = 100;
            this.tbTotalSalgAfter.TabStop = false;
            this.tbTotalSalgAfter.UseAppStyling = false;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(19, 366);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(113, 21);
            this.ultraLabel4.TabIndex = 141;
            this.ultraLabel4.Text = "Afrundet beløb";
            this.ultraLabel4.UseAppStyling = false;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(19, 320);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(71, 21);
            this.ultraLabel6.TabIndex = 140;
            this.ultraLabel6.Text = "At betale";
            this.ultraLabel6.UseAppStyling = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(19, 107);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(95, 21);
            this.ultraLabel3.TabIndex = 138;
            this.ultraLabel3.Text = "Rabat beløb";
            this.ultraLabel3.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(19, 60);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(69, 21);
            this.ultraLabel2.TabIndex = 136;
            this.ultraLabel2.Text = "Rabat %";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // tbDisplay
            // 
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(348, 22);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(281, 37);
            this.tbDisplay.TabIndex = 1;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);
            // 
            // pTastatur
            // 
            appearance5.BackColor = System.Drawing.Color.Black;
            appearance5.BorderColor = System.Drawing.Color.DarkGray;
            this.pTastatur.Appearance = appearance5;
            this.pTastatur.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            this.pTastatur.ClientArea.Controls.Add(this.touchKeyBoardNumTal1);
            this.pTastatur.Location = new System.Drawing.Point(348, 63);
            this.pTastatur.Name = "pTastatur";
            this.pTastatur.Size = new System.Drawing.Size(281, 357);
            this.pTastatur.TabIndex = 134;
            this.pTastatur.UseAppStyling = false;
            // 
            // touchKeyBoardNumTal1
            // 
            this.touchKeyBoardNumTal1.BackColor = System.Drawing.Color.Black;
            this.touchKeyBoardNumTal1.KeyboardLanguage = TouchKeyBoard.LanguageKeyBoardTal.Danish;
            this.touchKeyBoardNumTal1.Location = new System.Drawing.Point(0, 0);
            this.touchKeyBoardNumTal1.Name = "touchKeyBoardNumTal1";
            this.touchKeyBoardNumTal1.Size = new System.Drawing.Size(278, 344);
            this.touchKeyBoardNumTal1.TabIndex = 0;
            this.touchKeyBoardNumTal1.UserKeyPressedTal += new TouchKeyBoard.KeyboardDelegateTal(this.touchKeyBoardNumTal1_UserKeyPressedTal);
            // 
            // tbAfrundet
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbAfrundet.Appearance = appearance6;
            this.tbAfrundet.BackColor = System.Drawing.Color.White;
            this.tbAfrundet.Enabled = false;
            this.tbAfrundet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAfrundet.Location = new System.Drawing.Point(138, 233);
            this.tbAfrundet.MaskInput = "{double:-8.2}";
            this.tbAfrundet.Name = "tbAfrundet";
            this.tbAfrundet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAfrundet.PromptChar = ' ';
            this.tbAfrundet.ReadOnly = true;
            this.tbAfrundet.Size = new System.Drawing.Size(192, 39);
            this.tbAfrundet.TabIndex = 100;
            this.tbAfrundet.TabStop = false;
            this.tbAfrundet.UseAppStyling = false;
            // 
            // tbTotalSalg
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbTotalSalg.Appearance = appearance7;
            this.tbTotalSalg.BackColor = System.Drawing.Color.White;
            this.tbTotalSalg.Enabled = false;
            this.tbTotalSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalSalg.Location = new System.Drawing.Point(138, 188);
            this.tbTotalSalg.MaskInput = "{double:-8.2}";
            this.tbTotalSalg.Name = "tbTotalSalg";
            this.tbTotalSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalSalg.PromptChar = ' ';
            this.tbTotalSalg.ReadOnly = true;
            this.tbTotalSalg.Size = new System.Drawing.Size(192, 39);
            this.tbTotalSalg.TabIndex = 100;
            this.tbTotalSalg.TabStop = false;
            this.tbTotalSalg.UseAppStyling = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(19, 244);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(113, 21);
            this.ultraLabel5.TabIndex = 131;
            this.ultraLabel5.Text = "Afrundet beløb";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(19, 198);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(71, 21);
            this.ultraLabel1.TabIndex = 130;
            this.ultraLabel1.Text = "At betale";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Top
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Top";
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(663, 32);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Bottom
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 550);
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Bottom";
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(663, 8);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Left
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Left";
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 518);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Right
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(655, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Right";
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 518);
            // 
            // ultraCalculator1
            // 
            calculatorButton1.Key = ".";
            calculatorButton1.KeyCodeAlternateValue = 190;
            calculatorButton1.KeyCodeValue = 110;
            calculatorButton1.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton1});
            this.ultraCalculator1.Location = new System.Drawing.Point(19, 22);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 149;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;
            // 
            // LandaroPosDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 558);
            this.Controls.Add(this.gbKasser);
            this.Controls.Add(this.PanelBund);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LandaroPosDiscount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POS Giv SLUT RABAT % eller Beløb";
            this.Load += new System.EventHandler(this.LandaroPosDiscount_Load);
            this.Shown += new System.EventHandler(this.LandaroPosDiscount_Shown);
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbKasser)).EndInit();
            this.gbKasser.ResumeLayout(false);
            this.gbKasser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundetAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalgAfter)).EndInit();
            this.pTastatur.ClientArea.ResumeLayout(false);
            this.pTastatur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buEnter;
        private Infragistics.Win.Misc.UltraGroupBox gbKasser;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAfrundet;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalSalg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel pTastatur;
        private TouchKeyBoard.TouchKeyBoardNumTal touchKeyBoardNumTal1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAfrundetAfter;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalSalgAfter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatBelob;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatProcent;
    }
}
