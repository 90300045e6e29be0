namespace Landaro.Shared_forms
{
    partial class NorroNixShow
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorroNixShow));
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
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.NorroNixShow_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panelEndAmount = new Infragistics.Win.Misc.UltraPanel();
            this.LblReturnChangeCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.LblReturnChange = new Infragistics.Win.Misc.UltraLabel();
            this.BtnSecondaryCurrency = new Infragistics.Win.Misc.UltraButton();
            this.buFortrydAlt = new Infragistics.Win.Misc.UltraButton();
            this.BtnPrimaryCurrency = new Infragistics.Win.Misc.UltraButton();
            this.buFortryd = new Infragistics.Win.Misc.UltraButton();
            this.GbDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxPayMissing = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.LblPayChangeCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.LblPayMissingCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.LblPayReceivedCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.LblPayReceived = new Infragistics.Win.Misc.UltraLabel();
            this.LblPayChange = new Infragistics.Win.Misc.UltraLabel();
            this.LblPayMissing = new Infragistics.Win.Misc.UltraLabel();
            this.TbxPayReceived = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxPayChange = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lRabatProcent = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalSlutRabatProcent = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalMedRabat = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalUdenRabat = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalSlutRabatBelob = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalLinjeRabatBelob = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.buSlutRabat = new Infragistics.Win.Misc.UltraButton();
            this.BtnShortcut04 = new Infragistics.Win.Misc.UltraButton();
            this.BtnShortcut03 = new Infragistics.Win.Misc.UltraButton();
            this.BtnShortcut02 = new Infragistics.Win.Misc.UltraButton();
            this.BtnShortcut01 = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buDebitorSalg = new System.Windows.Forms.Button();
            this.tbAfrundet = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbTotalSalg = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.LblReceivedNow = new Infragistics.Win.Misc.UltraLabel();
            this.paPayBund = new Infragistics.Win.Misc.UltraPanel();
            this.uGridPayment = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbPayType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxPayNow = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.buMakeBetaling = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._NorroNixShow_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.touchKeyNumbersWhiteAdv = new TouchKeyBoard.TouchKeyNumbersAdvWhite();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.NorroNixShow_Fill_Panel.ClientArea.SuspendLayout();
            this.NorroNixShow_Fill_Panel.SuspendLayout();
            this.panelEndAmount.ClientArea.SuspendLayout();
            this.panelEndAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDetails)).BeginInit();
            this.GbDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayMissing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayReceived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalg)).BeginInit();
            this.paPayBund.ClientArea.SuspendLayout();
            this.paPayBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGridPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbPayType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // NorroNixShow_Fill_Panel
            // 
            this.NorroNixShow_Fill_Panel.ClientArea.Controls.Add(this.panelEndAmount);
            this.NorroNixShow_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.NorroNixShow_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NorroNixShow_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.NorroNixShow_Fill_Panel.Name = "NorroNixShow_Fill_Panel";
            this.NorroNixShow_Fill_Panel.Size = new System.Drawing.Size(1351, 710);
            this.NorroNixShow_Fill_Panel.TabIndex = 0;
            // 
            // panelEndAmount
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.Black;
            this.panelEndAmount.Appearance = appearance1;
            this.panelEndAmount.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.panelEndAmount.ClientArea.Controls.Add(this.LblReturnChangeCurrency);
            this.panelEndAmount.ClientArea.Controls.Add(this.LblReturnChange);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnSecondaryCurrency);
            this.panelEndAmount.ClientArea.Controls.Add(this.buFortrydAlt);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnPrimaryCurrency);
            this.panelEndAmount.ClientArea.Controls.Add(this.buFortryd);
            this.panelEndAmount.ClientArea.Controls.Add(this.GbDetails);
            this.panelEndAmount.ClientArea.Controls.Add(this.buSlutRabat);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnShortcut04);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnShortcut03);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnShortcut02);
            this.panelEndAmount.ClientArea.Controls.Add(this.BtnShortcut01);
            this.panelEndAmount.ClientArea.Controls.Add(this.buOk);
            this.panelEndAmount.ClientArea.Controls.Add(this.touchKeyNumbersWhiteAdv);
            this.panelEndAmount.ClientArea.Controls.Add(this.buDebitorSalg);
            this.panelEndAmount.ClientArea.Controls.Add(this.tbAfrundet);
            this.panelEndAmount.ClientArea.Controls.Add(this.tbTotalSalg);
            this.panelEndAmount.ClientArea.Controls.Add(this.LblReceivedNow);
            this.panelEndAmount.ClientArea.Controls.Add(this.paPayBund);
            this.panelEndAmount.ClientArea.Controls.Add(this.ultraLabel5);
            this.panelEndAmount.ClientArea.Controls.Add(this.ucbPayType);
            this.panelEndAmount.ClientArea.Controls.Add(this.ultraLabel1);
            this.panelEndAmount.ClientArea.Controls.Add(this.TbxPayNow);
            this.panelEndAmount.ClientArea.Controls.Add(this.ultraLabel9);
            this.panelEndAmount.ClientArea.Controls.Add(this.buMakeBetaling);
            this.panelEndAmount.ClientArea.Controls.Add(this.ultraLabel6);
            this.panelEndAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEndAmount.Location = new System.Drawing.Point(0, 0);
            this.panelEndAmount.Name = "panelEndAmount";
            this.panelEndAmount.Size = new System.Drawing.Size(1351, 710);
            this.panelEndAmount.TabIndex = 81;
            // 
            // LblReturnChangeCurrency
            // 
            appearance2.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.LblReturnChangeCurrency.Appearance = appearance2;
            this.LblReturnChangeCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblReturnChangeCurrency.Location = new System.Drawing.Point(701, 112);
            this.LblReturnChangeCurrency.Name = "LblReturnChangeCurrency";
            this.LblReturnChangeCurrency.Size = new System.Drawing.Size(265, 24);
            this.LblReturnChangeCurrency.TabIndex = 661;
            this.LblReturnChangeCurrency.Text = "0,00";
            // 
            // LblReturnChange
            // 
            appearance3.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.LblReturnChange.Appearance = appearance3;
            this.LblReturnChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblReturnChange.Location = new System.Drawing.Point(701, 47);
            this.LblReturnChange.Name = "LblReturnChange";
            this.LblReturnChange.Size = new System.Drawing.Size(274, 81);
            this.LblReturnChange.TabIndex = 145;
            this.LblReturnChange.Text = "0,00";
            // 
            // BtnSecondaryCurrency
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.BtnSecondaryCurrency.Appearance = appearance4;
            this.BtnSecondaryCurrency.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnSecondaryCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSecondaryCurrency.Location = new System.Drawing.Point(161, 94);
            this.BtnSecondaryCurrency.Name = "BtnSecondaryCurrency";
            this.BtnSecondaryCurrency.Padding = new System.Drawing.Size(5, 5);
            this.BtnSecondaryCurrency.Size = new System.Drawing.Size(140, 70);
            this.BtnSecondaryCurrency.TabIndex = 660;
            this.BtnSecondaryCurrency.TabStop = false;
            this.BtnSecondaryCurrency.Text = "SecVal";
            this.BtnSecondaryCurrency.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSecondaryCurrency.Click += new System.EventHandler(this.BtnSecondaryCurrency_Click);
            // 
            // buFortrydAlt
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buFortrydAlt.Appearance = appearance5;
            this.buFortrydAlt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buFortrydAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buFortrydAlt.Location = new System.Drawing.Point(1189, 380);
            this.buFortrydAlt.Name = "buFortrydAlt";
            this.buFortrydAlt.Padding = new System.Drawing.Size(5, 5);
            this.buFortrydAlt.Size = new System.Drawing.Size(140, 70);
            this.buFortrydAlt.TabIndex = 658;
            this.buFortrydAlt.TabStop = false;
            this.buFortrydAlt.Text = "Fortryd (Alt+F6)";
            this.buFortrydAlt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buFortrydAlt.Click += new System.EventHandler(this.buFortrydAlt_Click);
            // 
            // BtnPrimaryCurrency
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor2 = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.BtnPrimaryCurrency.Appearance = appearance6;
            this.BtnPrimaryCurrency.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnPrimaryCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrimaryCurrency.Location = new System.Drawing.Point(21, 94);
            this.BtnPrimaryCurrency.Name = "BtnPrimaryCurrency";
            this.BtnPrimaryCurrency.Padding = new System.Drawing.Size(5, 5);
            this.BtnPrimaryCurrency.Size = new System.Drawing.Size(140, 70);
            this.BtnPrimaryCurrency.TabIndex = 659;
            this.BtnPrimaryCurrency.TabStop = false;
            this.BtnPrimaryCurrency.Text = "PrimeVal";
            this.BtnPrimaryCurrency.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnPrimaryCurrency.Click += new System.EventHandler(this.BtnPrimaryCurrency_Click);
            // 
            // buFortryd
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor2 = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.buFortryd.Appearance = appearance7;
            this.buFortryd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buFortryd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buFortryd.Location = new System.Drawing.Point(1002, 380);
            this.buFortryd.Name = "buFortryd";
            this.buFortryd.Padding = new System.Drawing.Size(5, 5);
            this.buFortryd.Size = new System.Drawing.Size(140, 70);
            this.buFortryd.TabIndex = 132;
            this.buFortryd.TabStop = false;
            this.buFortryd.Text = "Fortryd (F6)";
            this.buFortryd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buFortryd.Click += new System.EventHandler(this.buFortryd_Click);
            // 
            // GbDetails
            // 
            this.GbDetails.Controls.Add(this.TbxPayMissing);
            this.GbDetails.Controls.Add(this.LblPayChangeCurrency);
            this.GbDetails.Controls.Add(this.LblPayMissingCurrency);
            this.GbDetails.Controls.Add(this.LblPayReceivedCurrency);
            this.GbDetails.Controls.Add(this.ultraLabel4);
            this.GbDetails.Controls.Add(this.LblPayReceived);
            this.GbDetails.Controls.Add(this.LblPayChange);
            this.GbDetails.Controls.Add(this.LblPayMissing);
            this.GbDetails.Controls.Add(this.TbxPayReceived);
            this.GbDetails.Controls.Add(this.TbxPayChange);
            this.GbDetails.Controls.Add(this.lRabatProcent);
            this.GbDetails.Controls.Add(this.lTotalSlutRabatProcent);
            this.GbDetails.Controls.Add(this.lTotalMedRabat);
            this.GbDetails.Controls.Add(this.lTotalUdenRabat);
            this.GbDetails.Controls.Add(this.ultraLabel14);
            this.GbDetails.Controls.Add(this.lTotalSlutRabatBelob);
            this.GbDetails.Controls.Add(this.lTotalLinjeRabatBelob);
            this.GbDetails.Controls.Add(this.ultraLabel12);
            this.GbDetails.Location = new System.Drawing.Point(996, 16);
            this.GbDetails.Name = "GbDetails";
            this.GbDetails.Size = new System.Drawing.Size(333, 359);
            this.GbDetails.TabIndex = 657;
            // 
            // TbxPayMissing
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BorderColor = System.Drawing.Color.White;
            appearance8.FontData.BoldAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.DarkRed;
            appearance8.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.TbxPayMissing.Appearance = appearance8;
            this.TbxPayMissing.BackColor = System.Drawing.Color.White;
            this.TbxPayMissing.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.TbxPayMissing.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TbxPayMissing.Enabled = false;
            this.TbxPayMissing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxPayMissing.Location = new System.Drawing.Point(148, 200);
            this.TbxPayMissing.MaskInput = "{double:-8.2}";
            this.TbxPayMissing.Name = "TbxPayMissing";
            this.TbxPayMissing.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxPayMissing.PromptChar = ' ';
            this.TbxPayMissing.ReadOnly = true;
            this.TbxPayMissing.Size = new System.Drawing.Size(166, 35);
            this.TbxPayMissing.TabIndex = 76;
            this.TbxPayMissing.TabStop = false;
            // 
            // LblPayChangeCurrency
            // 
            appearance9.TextHAlignAsString = "Right";
            this.LblPayChangeCurrency.Appearance = appearance9;
            this.LblPayChangeCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayChangeCurrency.Location = new System.Drawing.Point(6, 317);
            this.LblPayChangeCurrency.Name = "LblPayChangeCurrency";
            this.LblPayChangeCurrency.Size = new System.Drawing.Size(308, 24);
            this.LblPayChangeCurrency.TabIndex = 153;
            this.LblPayChangeCurrency.Text = "Byttepenge";
            // 
            // LblPayMissingCurrency
            // 
            appearance10.ForeColor = System.Drawing.Color.DarkRed;
            appearance10.ForeColorDisabled = System.Drawing.Color.DarkRed;
            appearance10.TextHAlignAsString = "Right";
            this.LblPayMissingCurrency.Appearance = appearance10;
            this.LblPayMissingCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayMissingCurrency.Location = new System.Drawing.Point(6, 237);
            this.LblPayMissingCurrency.Name = "LblPayMissingCurrency";
            this.LblPayMissingCurrency.Size = new System.Drawing.Size(308, 24);
            this.LblPayMissingCurrency.TabIndex = 152;
            this.LblPayMissingCurrency.Text = "Mangler";
            // 
            // LblPayReceivedCurrency
            // 
            appearance11.ForeColor = System.Drawing.Color.DarkGreen;
            appearance11.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            appearance11.TextHAlignAsString = "Right";
            this.LblPayReceivedCurrency.Appearance = appearance11;
            this.LblPayReceivedCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayReceivedCurrency.Location = new System.Drawing.Point(6, 158);
            this.LblPayReceivedCurrency.Name = "LblPayReceivedCurrency";
            this.LblPayReceivedCurrency.Size = new System.Drawing.Size(308, 24);
            this.LblPayReceivedCurrency.TabIndex = 151;
            this.LblPayReceivedCurrency.Text = "Modtaget";
            // 
            // ultraLabel4
            // 
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel4.Appearance = appearance12;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(6, 13);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(48, 21);
            this.ultraLabel4.TabIndex = 134;
            this.ultraLabel4.Text = "Beløb";
            // 
            // LblPayReceived
            // 
            appearance13.FontData.BoldAsString = "True";
            appearance13.ForeColor = System.Drawing.Color.DarkGreen;
            appearance13.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.LblPayReceived.Appearance = appearance13;
            this.LblPayReceived.AutoSize = true;
            this.LblPayReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayReceived.Location = new System.Drawing.Point(6, 128);
            this.LblPayReceived.Name = "LblPayReceived";
            this.LblPayReceived.Size = new System.Drawing.Size(77, 21);
            this.LblPayReceived.TabIndex = 5;
            this.LblPayReceived.Text = "Modtaget";
            // 
            // LblPayChange
            // 
            this.LblPayChange.AutoSize = true;
            this.LblPayChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayChange.Location = new System.Drawing.Point(6, 285);
            this.LblPayChange.Name = "LblPayChange";
            this.LblPayChange.Size = new System.Drawing.Size(92, 21);
            this.LblPayChange.TabIndex = 6;
            this.LblPayChange.Text = "Byttepenge";
            // 
            // LblPayMissing
            // 
            appearance14.FontData.BoldAsString = "True";
            appearance14.ForeColor = System.Drawing.Color.DarkRed;
            appearance14.ForeColorDisabled = System.Drawing.Color.DarkRed;
            this.LblPayMissing.Appearance = appearance14;
            this.LblPayMissing.AutoSize = true;
            this.LblPayMissing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPayMissing.Location = new System.Drawing.Point(6, 208);
            this.LblPayMissing.Name = "LblPayMissing";
            this.LblPayMissing.Size = new System.Drawing.Size(68, 21);
            this.LblPayMissing.TabIndex = 120;
            this.LblPayMissing.Text = "Mangler";
            // 
            // TbxPayReceived
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BorderColor = System.Drawing.Color.White;
            appearance15.FontData.BoldAsString = "True";
            appearance15.ForeColor = System.Drawing.Color.DarkGreen;
            appearance15.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.TbxPayReceived.Appearance = appearance15;
            this.TbxPayReceived.BackColor = System.Drawing.Color.White;
            this.TbxPayReceived.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.TbxPayReceived.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TbxPayReceived.Enabled = false;
            this.TbxPayReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxPayReceived.Location = new System.Drawing.Point(148, 120);
            this.TbxPayReceived.MaskInput = "{double:-8.2}";
            this.TbxPayReceived.Name = "TbxPayReceived";
            this.TbxPayReceived.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxPayReceived.PromptChar = ' ';
            this.TbxPayReceived.ReadOnly = true;
            this.TbxPayReceived.Size = new System.Drawing.Size(166, 35);
            this.TbxPayReceived.TabIndex = 127;
            this.TbxPayReceived.TabStop = false;
            // 
            // TbxPayChange
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BorderColor = System.Drawing.Color.White;
            appearance16.FontData.BoldAsString = "True";
            appearance16.ForeColor = System.Drawing.Color.Black;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxPayChange.Appearance = appearance16;
            this.TbxPayChange.BackColor = System.Drawing.Color.White;
            this.TbxPayChange.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.TbxPayChange.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.TbxPayChange.Enabled = false;
            this.TbxPayChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxPayChange.Location = new System.Drawing.Point(148, 280);
            this.TbxPayChange.MaskInput = "{double:-8.2}";
            this.TbxPayChange.Name = "TbxPayChange";
            this.TbxPayChange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxPayChange.PromptChar = ' ';
            this.TbxPayChange.ReadOnly = true;
            this.TbxPayChange.Size = new System.Drawing.Size(166, 35);
            this.TbxPayChange.TabIndex = 130;
            this.TbxPayChange.TabStop = false;
            // 
            // lRabatProcent
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            this.lRabatProcent.Appearance = appearance17;
            this.lRabatProcent.AutoSize = true;
            this.lRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRabatProcent.Location = new System.Drawing.Point(6, 64);
            this.lRabatProcent.Name = "lRabatProcent";
            this.lRabatProcent.Size = new System.Drawing.Size(98, 21);
            this.lRabatProcent.TabIndex = 139;
            this.lRabatProcent.Text = "- slutrabat % ";
            // 
            // lTotalSlutRabatProcent
            // 
            appearance18.ForeColor = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Right";
            this.lTotalSlutRabatProcent.Appearance = appearance18;
            this.lTotalSlutRabatProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalSlutRabatProcent.Location = new System.Drawing.Point(123, 65);
            this.lTotalSlutRabatProcent.Name = "lTotalSlutRabatProcent";
            this.lTotalSlutRabatProcent.Size = new System.Drawing.Size(76, 21);
            this.lTotalSlutRabatProcent.TabIndex = 140;
            this.lTotalSlutRabatProcent.Text = "0,00";
            // 
            // lTotalMedRabat
            // 
            appearance19.ForeColor = System.Drawing.Color.Black;
            appearance19.TextHAlignAsString = "Right";
            this.lTotalMedRabat.Appearance = appearance19;
            this.lTotalMedRabat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalMedRabat.Location = new System.Drawing.Point(123, 92);
            this.lTotalMedRabat.Name = "lTotalMedRabat";
            this.lTotalMedRabat.Size = new System.Drawing.Size(191, 21);
            this.lTotalMedRabat.TabIndex = 150;
            this.lTotalMedRabat.Text = "0,00";
            // 
            // lTotalUdenRabat
            // 
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.TextHAlignAsString = "Right";
            this.lTotalUdenRabat.Appearance = appearance20;
            this.lTotalUdenRabat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalUdenRabat.Location = new System.Drawing.Point(123, 14);
            this.lTotalUdenRabat.Name = "lTotalUdenRabat";
            this.lTotalUdenRabat.Size = new System.Drawing.Size(191, 21);
            this.lTotalUdenRabat.TabIndex = 141;
            this.lTotalUdenRabat.Text = "0,00";
            // 
            // ultraLabel14
            // 
            appearance21.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel14.Appearance = appearance21;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(6, 91);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(86, 21);
            this.ultraLabel14.TabIndex = 149;
            this.ultraLabel14.Text = "Totalbeløb";
            // 
            // lTotalSlutRabatBelob
            // 
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Right";
            this.lTotalSlutRabatBelob.Appearance = appearance22;
            this.lTotalSlutRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalSlutRabatBelob.Location = new System.Drawing.Point(205, 65);
            this.lTotalSlutRabatBelob.Name = "lTotalSlutRabatBelob";
            this.lTotalSlutRabatBelob.Size = new System.Drawing.Size(109, 21);
            this.lTotalSlutRabatBelob.TabIndex = 142;
            this.lTotalSlutRabatBelob.Text = "0,00";
            // 
            // lTotalLinjeRabatBelob
            // 
            appearance23.ForeColor = System.Drawing.Color.Black;
            appearance23.TextHAlignAsString = "Right";
            this.lTotalLinjeRabatBelob.Appearance = appearance23;
            this.lTotalLinjeRabatBelob.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalLinjeRabatBelob.Location = new System.Drawing.Point(205, 41);
            this.lTotalLinjeRabatBelob.Name = "lTotalLinjeRabatBelob";
            this.lTotalLinjeRabatBelob.Size = new System.Drawing.Size(109, 21);
            this.lTotalLinjeRabatBelob.TabIndex = 148;
            this.lTotalLinjeRabatBelob.Text = "0,00";
            // 
            // ultraLabel12
            // 
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel12.Appearance = appearance24;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(6, 40);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(83, 21);
            this.ultraLabel12.TabIndex = 146;
            this.ultraLabel12.Text = "- linjerabat";
            // 
            // buSlutRabat
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor2 = System.Drawing.Color.Transparent;
            appearance25.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance25.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance25.ImageBackground")));
            this.buSlutRabat.Appearance = appearance25;
            this.buSlutRabat.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buSlutRabat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buSlutRabat.Location = new System.Drawing.Point(21, 380);
            this.buSlutRabat.Name = "buSlutRabat";
            this.buSlutRabat.Padding = new System.Drawing.Size(5, 5);
            this.buSlutRabat.Size = new System.Drawing.Size(280, 70);
            this.buSlutRabat.TabIndex = 136;
            this.buSlutRabat.TabStop = false;
            this.buSlutRabat.Text = "Rabat (F4)";
            this.buSlutRabat.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSlutRabat.Click += new System.EventHandler(this.buSlutRabat_Click);
            // 
            // BtnShortcut04
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance26.BorderColor = System.Drawing.Color.Transparent;
            appearance26.BorderColor2 = System.Drawing.Color.Transparent;
            appearance26.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance26.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance26.ImageBackground")));
            this.BtnShortcut04.Appearance = appearance26;
            this.BtnShortcut04.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnShortcut04.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnShortcut04.Location = new System.Drawing.Point(161, 310);
            this.BtnShortcut04.Name = "BtnShortcut04";
            this.BtnShortcut04.Padding = new System.Drawing.Size(5, 5);
            this.BtnShortcut04.Size = new System.Drawing.Size(140, 70);
            this.BtnShortcut04.TabIndex = 656;
            this.BtnShortcut04.TabStop = false;
            this.BtnShortcut04.Text = "MobilPay";
            this.BtnShortcut04.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShortcut04.Visible = false;
            this.BtnShortcut04.Click += new System.EventHandler(this.BtnShortcut04_Click);
            // 
            // BtnShortcut03
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.BorderColor2 = System.Drawing.Color.Transparent;
            appearance27.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance27.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance27.ImageBackground")));
            this.BtnShortcut03.Appearance = appearance27;
            this.BtnShortcut03.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnShortcut03.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnShortcut03.Location = new System.Drawing.Point(21, 310);
            this.BtnShortcut03.Name = "BtnShortcut03";
            this.BtnShortcut03.Padding = new System.Drawing.Size(5, 5);
            this.BtnShortcut03.Size = new System.Drawing.Size(140, 70);
            this.BtnShortcut03.TabIndex = 655;
            this.BtnShortcut03.TabStop = false;
            this.BtnShortcut03.Text = "MobilPay";
            this.BtnShortcut03.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShortcut03.Visible = false;
            this.BtnShortcut03.Click += new System.EventHandler(this.BtnShortcut03_Click);
            // 
            // BtnShortcut02
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance28.BorderColor = System.Drawing.Color.Transparent;
            appearance28.BorderColor2 = System.Drawing.Color.Transparent;
            appearance28.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance28.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance28.ImageBackground")));
            this.BtnShortcut02.Appearance = appearance28;
            this.BtnShortcut02.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnShortcut02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnShortcut02.Location = new System.Drawing.Point(161, 240);
            this.BtnShortcut02.Name = "BtnShortcut02";
            this.BtnShortcut02.Padding = new System.Drawing.Size(5, 5);
            this.BtnShortcut02.Size = new System.Drawing.Size(140, 70);
            this.BtnShortcut02.TabIndex = 654;
            this.BtnShortcut02.TabStop = false;
            this.BtnShortcut02.Text = "Dankort";
            this.BtnShortcut02.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShortcut02.Visible = false;
            this.BtnShortcut02.Click += new System.EventHandler(this.BtnShortcut02_Click);
            // 
            // BtnShortcut01
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance29.BorderColor = System.Drawing.Color.Transparent;
            appearance29.BorderColor2 = System.Drawing.Color.Transparent;
            appearance29.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance29.ImageBackground")));
            this.BtnShortcut01.Appearance = appearance29;
            this.BtnShortcut01.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.BtnShortcut01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnShortcut01.Location = new System.Drawing.Point(21, 240);
            this.BtnShortcut01.Name = "BtnShortcut01";
            this.BtnShortcut01.Padding = new System.Drawing.Size(5, 5);
            this.BtnShortcut01.Size = new System.Drawing.Size(140, 70);
            this.BtnShortcut01.TabIndex = 144;
            this.BtnShortcut01.TabStop = false;
            this.BtnShortcut01.Text = "Kontant";
            this.BtnShortcut01.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShortcut01.Visible = false;
            this.BtnShortcut01.Click += new System.EventHandler(this.BtnShortcut01_Click);
            // 
            // buOk
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance30.BorderColor = System.Drawing.Color.Transparent;
            appearance30.BorderColor2 = System.Drawing.Color.Transparent;
            appearance30.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance30.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
            this.buOk.Appearance = appearance30;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buOk.Enabled = false;
            this.buOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buOk.Location = new System.Drawing.Point(701, 316);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(5, 5);
            this.buOk.Size = new System.Drawing.Size(280, 140);
            this.buOk.TabIndex = 121;
            this.buOk.TabStop = false;
            this.buOk.Text = "Godkende (F9)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buDebitorSalg
            // 
            this.buDebitorSalg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buDebitorSalg.BackColor = System.Drawing.Color.Gray;
            this.buDebitorSalg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buDebitorSalg.BackgroundImage")));
            this.buDebitorSalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buDebitorSalg.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buDebitorSalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buDebitorSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buDebitorSalg.Location = new System.Drawing.Point(1144, 400);
            this.buDebitorSalg.Name = "buDebitorSalg";
            this.buDebitorSalg.Size = new System.Drawing.Size(44, 29);
            this.buDebitorSalg.TabIndex = 137;
            this.buDebitorSalg.TabStop = false;
            this.buDebitorSalg.Text = "Debitorsalg";
            this.buDebitorSalg.UseVisualStyleBackColor = false;
            this.buDebitorSalg.Visible = false;
            // 
            // tbAfrundet
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColor2 = System.Drawing.Color.Gray;
            appearance31.BackColorDisabled = System.Drawing.Color.Gray;
            appearance31.BackColorDisabled2 = System.Drawing.Color.Gray;
            this.tbAfrundet.Appearance = appearance31;
            this.tbAfrundet.BackColor = System.Drawing.Color.White;
            this.tbAfrundet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAfrundet.Location = new System.Drawing.Point(137, 53);
            this.tbAfrundet.MaskInput = "{double:-8.2}";
            this.tbAfrundet.Name = "tbAfrundet";
            this.tbAfrundet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbAfrundet.PromptChar = ' ';
            this.tbAfrundet.ReadOnly = true;
            this.tbAfrundet.Size = new System.Drawing.Size(173, 39);
            this.tbAfrundet.TabIndex = 129;
            this.tbAfrundet.TabStop = false;
            // 
            // tbTotalSalg
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BackColor2 = System.Drawing.Color.Gray;
            appearance32.BackColorDisabled = System.Drawing.Color.Gray;
            appearance32.BackColorDisabled2 = System.Drawing.Color.Gray;
            this.tbTotalSalg.Appearance = appearance32;
            this.tbTotalSalg.BackColor = System.Drawing.Color.White;
            this.tbTotalSalg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalSalg.Location = new System.Drawing.Point(137, 10);
            this.tbTotalSalg.MaskInput = "{double:-8.2}";
            this.tbTotalSalg.Name = "tbTotalSalg";
            this.tbTotalSalg.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbTotalSalg.PromptChar = ' ';
            this.tbTotalSalg.ReadOnly = true;
            this.tbTotalSalg.Size = new System.Drawing.Size(173, 39);
            this.tbTotalSalg.TabIndex = 128;
            this.tbTotalSalg.TabStop = false;
            // 
            // LblReceivedNow
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.ForeColor = System.Drawing.Color.DarkGreen;
            appearance33.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.LblReceivedNow.Appearance = appearance33;
            this.LblReceivedNow.AutoSize = true;
            this.LblReceivedNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblReceivedNow.Location = new System.Drawing.Point(344, 10);
            this.LblReceivedNow.Name = "LblReceivedNow";
            this.LblReceivedNow.Size = new System.Drawing.Size(97, 24);
            this.LblReceivedNow.TabIndex = 119;
            this.LblReceivedNow.Text = "Modtag nu";
            // 
            // paPayBund
            // 
            appearance34.BackColor = System.Drawing.Color.Gray;
            appearance34.BorderColor = System.Drawing.Color.Black;
            this.paPayBund.Appearance = appearance34;
            this.paPayBund.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.paPayBund.ClientArea.Controls.Add(this.uGridPayment);
            this.paPayBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paPayBund.Location = new System.Drawing.Point(0, 456);
            this.paPayBund.Name = "paPayBund";
            this.paPayBund.Size = new System.Drawing.Size(1349, 252);
            this.paPayBund.TabIndex = 80;
            // 
            // uGridPayment
            // 
            this.uGridPayment.AllowDrop = true;
            this.uGridPayment.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGridPayment.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridPayment.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridPayment.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridPayment.DisplayLayout.MaxRowScrollRegions = 1;
            this.uGridPayment.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.uGridPayment.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.uGridPayment.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridPayment.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.uGridPayment.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.uGridPayment.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.uGridPayment.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGridPayment.DisplayLayout.Override.CellPadding = 0;
            this.uGridPayment.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridPayment.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.uGridPayment.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.uGridPayment.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridPayment.DisplayLayout.Override.RowSelectorWidth = 45;
            this.uGridPayment.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridPayment.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridPayment.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridPayment.Location = new System.Drawing.Point(0, 0);
            this.uGridPayment.Name = "uGridPayment";
            this.uGridPayment.Size = new System.Drawing.Size(1347, 250);
            this.uGridPayment.TabIndex = 569;
            this.uGridPayment.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uGridPayment_InitializeLayout);
            this.uGridPayment.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridPayment_ClickCellButton);
            this.uGridPayment.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uGridPayment_BeforeRowsDeleted);
            // 
            // ultraLabel5
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance35;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(6, 62);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(113, 21);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Afrundet beløb";
            // 
            // ucbPayType
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.Black;
            appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            this.ucbPayType.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucbPayType.DisplayLayout.Appearance = appearance37;
            this.ucbPayType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucbPayType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbPayType.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbPayType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ucbPayType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbPayType.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ucbPayType.DisplayLayout.MaxColScrollRegions = 1;
            this.ucbPayType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucbPayType.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucbPayType.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ucbPayType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ucbPayType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ucbPayType.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucbPayType.DisplayLayout.Override.CellAppearance = appearance44;
            this.ucbPayType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucbPayType.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbPayType.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ucbPayType.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ucbPayType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucbPayType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ucbPayType.DisplayLayout.Override.RowAppearance = appearance47;
            this.ucbPayType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucbPayType.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.ucbPayType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucbPayType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucbPayType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucbPayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucbPayType.LimitToList = true;
            this.ucbPayType.Location = new System.Drawing.Point(24, 196);
            this.ucbPayType.Name = "ucbPayType";
            this.ucbPayType.Size = new System.Drawing.Size(275, 42);
            this.ucbPayType.TabIndex = 81;
            this.ucbPayType.Text = "Kontant";
            this.ucbPayType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucbPayType_InitializeLayout);
            this.ucbPayType.AfterCloseUp += new System.EventHandler(this.ucbPayType_AfterCloseUp);
            // 
            // ultraLabel1
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance49;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(71, 21);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "At betale";
            // 
            // TbxPayNow
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.ForeColor = System.Drawing.Color.DarkGreen;
            appearance50.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.TbxPayNow.Appearance = appearance50;
            this.TbxPayNow.BackColor = System.Drawing.Color.White;
            this.TbxPayNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxPayNow.Location = new System.Drawing.Point(344, 41);
            this.TbxPayNow.MaskInput = "{double:-6.2}";
            this.TbxPayNow.Name = "TbxPayNow";
            this.TbxPayNow.Nullable = true;
            this.TbxPayNow.NullText = "0";
            this.TbxPayNow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxPayNow.PromptChar = ' ';
            this.TbxPayNow.Size = new System.Drawing.Size(329, 51);
            this.TbxPayNow.TabIndex = 5;
            this.TbxPayNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPayNow_KeyDown);
            // 
            // ultraLabel9
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            this.ultraLabel9.Appearance = appearance51;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(701, 13);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(209, 21);
            this.ultraLabel9.TabIndex = 653;
            this.ultraLabel9.Text = "Byttepenge:";
            // 
            // buMakeBetaling
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance52.BorderColor = System.Drawing.Color.Transparent;
            appearance52.BorderColor2 = System.Drawing.Color.Transparent;
            appearance52.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance52.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance52.ImageBackground")));
            this.buMakeBetaling.Appearance = appearance52;
            this.buMakeBetaling.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buMakeBetaling.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buMakeBetaling.Location = new System.Drawing.Point(701, 170);
            this.buMakeBetaling.Name = "buMakeBetaling";
            this.buMakeBetaling.Padding = new System.Drawing.Size(5, 5);
            this.buMakeBetaling.Size = new System.Drawing.Size(280, 140);
            this.buMakeBetaling.TabIndex = 122;
            this.buMakeBetaling.TabStop = false;
            this.buMakeBetaling.Text = "Betaling (F8)";
            this.buMakeBetaling.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMakeBetaling.Click += new System.EventHandler(this.buMakeBetaling_Click);
            this.buMakeBetaling.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buMakeBetaling_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            this.ultraLabel6.Appearance = appearance53;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(20, 174);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(105, 21);
            this.ultraLabel6.TabIndex = 118;
            this.ultraLabel6.Text = "Betalingstype";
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
            this._NorroNixShow_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 710);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Right
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1359, 32);
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Right";
            this._NorroNixShow_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 710);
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
            this._NorroNixShow_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1367, 32);
            // 
            // _NorroNixShow_UltraFormManager_Dock_Area_Bottom
            // 
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 742);
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Name = "_NorroNixShow_UltraFormManager_Dock_Area_Bottom";
            this._NorroNixShow_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1367, 8);
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // touchKeyNumbersWhiteAdv
            // 
            this.touchKeyNumbersWhiteAdv.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.Danish;
            this.touchKeyNumbersWhiteAdv.Location = new System.Drawing.Point(331, 97);
            this.touchKeyNumbersWhiteAdv.Name = "touchKeyNumbersWhiteAdv";
            this.touchKeyNumbersWhiteAdv.ShowClearAll = false;
            this.touchKeyNumbersWhiteAdv.Size = new System.Drawing.Size(355, 354);
            this.touchKeyNumbersWhiteAdv.TabIndex = 652;
            this.touchKeyNumbersWhiteAdv.UserKeyPressedNumbersAdv += new TouchKeyBoard.KeyboardDelegateNumbersAdv(this.touchKeyNumbersWhite_UserKeyPressedNumbersAdv);
            // 
            // NorroNixShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1367, 750);
            this.Controls.Add(this.NorroNixShow_Fill_Panel);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._NorroNixShow_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NorroNixShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Betalingsafslutning";
            this.Load += new System.EventHandler(this.NorroNixShow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NorroNixShow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.NorroNixShow_Fill_Panel.ClientArea.ResumeLayout(false);
            this.NorroNixShow_Fill_Panel.ResumeLayout(false);
            this.panelEndAmount.ClientArea.ResumeLayout(false);
            this.panelEndAmount.ClientArea.PerformLayout();
            this.panelEndAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbDetails)).EndInit();
            this.GbDetails.ResumeLayout(false);
            this.GbDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayMissing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayReceived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfrundet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalSalg)).EndInit();
            this.paPayBund.ClientArea.ResumeLayout(false);
            this.paPayBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGridPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbPayType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPayNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel NorroNixShow_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _NorroNixShow_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel LblPayChange;
        private Infragistics.Win.Misc.UltraLabel LblPayReceived;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraPanel panelEndAmount;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucbPayType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPayMissing;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPayNow;
        private Infragistics.Win.Misc.UltraLabel LblPayMissing;
        private Infragistics.Win.Misc.UltraLabel LblReceivedNow;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraPanel paPayBund;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPayChange;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxPayReceived;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.Button buDebitorSalg;
        private Infragistics.Win.Misc.UltraLabel lTotalUdenRabat;
        private Infragistics.Win.Misc.UltraLabel lTotalSlutRabatProcent;
        private Infragistics.Win.Misc.UltraLabel lRabatProcent;
        private Infragistics.Win.Misc.UltraLabel lTotalSlutRabatBelob;
        private Infragistics.Win.Misc.UltraLabel LblReturnChange;
        private Infragistics.Win.Misc.UltraLabel lTotalLinjeRabatBelob;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel lTotalMedRabat;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAfrundet;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalSalg;
        private TouchKeyBoard.TouchKeyNumbersAdvWhite touchKeyNumbersWhiteAdv;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraButton BtnShortcut04;
        private Infragistics.Win.Misc.UltraButton BtnShortcut03;
        private Infragistics.Win.Misc.UltraButton BtnShortcut02;
        private Infragistics.Win.Misc.UltraButton BtnShortcut01;
        private Infragistics.Win.Misc.UltraButton buFortrydAlt;
        private Infragistics.Win.Misc.UltraButton buFortryd;
        private Infragistics.Win.Misc.UltraGroupBox GbDetails;
        private Infragistics.Win.Misc.UltraButton buSlutRabat;
        private Infragistics.Win.Misc.UltraButton buMakeBetaling;
        private Infragistics.Win.Misc.UltraButton BtnPrimaryCurrency;
        private Infragistics.Win.Misc.UltraButton BtnSecondaryCurrency;
        private Infragistics.Win.Misc.UltraLabel LblPayChangeCurrency;
        private Infragistics.Win.Misc.UltraLabel LblPayMissingCurrency;
        private Infragistics.Win.Misc.UltraLabel LblPayReceivedCurrency;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridPayment;
        private Infragistics.Win.Misc.UltraLabel LblReturnChangeCurrency;
    }
}
