namespace Landaro.Shared_forms
{
    partial class LandaroPosPayOut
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.LandaroPosPayOut_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbPayOutType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbOutAasagText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblCause = new Infragistics.Win.Misc.UltraLabel();
            this.tbPayOutAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.Lbl_Amount = new Infragistics.Win.Misc.UltraLabel();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
            this.touchKeyNumbersWhiteAdv = new TouchKeyBoard.TouchKeyNumbersAdvWhite();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.LandaroPosPayOut_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosPayOut_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutAasagText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayOutAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTouchProvider1
            // 
            this.ultraTouchProvider1.ContainingControl = this;
            // 
            // LandaroPosPayOut_Fill_Panel
            // 
            // 
            // LandaroPosPayOut_Fill_Panel.ClientArea
            // 
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.cbPayOutType);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.tbOutAasagText);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.LblCause);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.tbPayOutAmount);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.Lbl_Amount);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.tbDisplay);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.touchKeyNumbersWhiteAdv);
            this.LandaroPosPayOut_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosPayOut_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosPayOut_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.LandaroPosPayOut_Fill_Panel.Name = "LandaroPosPayOut_Fill_Panel";
            this.LandaroPosPayOut_Fill_Panel.Size = new System.Drawing.Size(709, 410);
            this.LandaroPosPayOut_Fill_Panel.TabIndex = 8;
            // 
            // cbPayOutType
            // 
            this.cbPayOutType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbPayOutType.LimitToList = true;
            this.cbPayOutType.Location = new System.Drawing.Point(6, 86);
            this.cbPayOutType.Name = "cbPayOutType";
            this.cbPayOutType.Size = new System.Drawing.Size(331, 39);
            this.cbPayOutType.TabIndex = 659;
            this.cbPayOutType.SelectionChanged += new System.EventHandler(this.cbPayOutType_SelectionChanged);
            // 
            // tbOutAasagText
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbOutAasagText.Appearance = appearance1;
            this.tbOutAasagText.BackColor = System.Drawing.Color.White;
            this.tbOutAasagText.Location = new System.Drawing.Point(6, 134);
            this.tbOutAasagText.MaxLength = 35;
            this.tbOutAasagText.Multiline = true;
            this.tbOutAasagText.Name = "tbOutAasagText";
            this.tbOutAasagText.ReadOnly = true;
            this.tbOutAasagText.Size = new System.Drawing.Size(331, 264);
            this.tbOutAasagText.TabIndex = 658;
            // 
            // LblCause
            // 
            this.LblCause.AutoSize = true;
            this.LblCause.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCause.Location = new System.Drawing.Point(6, 59);
            this.LblCause.Name = "LblCause";
            this.LblCause.Size = new System.Drawing.Size(139, 21);
            this.LblCause.TabIndex = 657;
            this.LblCause.Text = "Udbetalings årsag";
            // 
            // tbPayOutAmount
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.Gray;
            appearance2.BackColorDisabled = System.Drawing.Color.Gray;
            appearance2.BackColorDisabled2 = System.Drawing.Color.Gray;
            this.tbPayOutAmount.Appearance = appearance2;
            this.tbPayOutAmount.BackColor = System.Drawing.Color.White;
            this.tbPayOutAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPayOutAmount.Location = new System.Drawing.Point(150, 6);
            this.tbPayOutAmount.MaskInput = "{double:-8.2}";
            this.tbPayOutAmount.Name = "tbPayOutAmount";
            this.tbPayOutAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPayOutAmount.PromptChar = ' ';
            this.tbPayOutAmount.ReadOnly = true;
            this.tbPayOutAmount.Size = new System.Drawing.Size(187, 39);
            this.tbPayOutAmount.TabIndex = 656;
            this.tbPayOutAmount.TabStop = false;
            // 
            // Lbl_Amount
            // 
            this.Lbl_Amount.AutoSize = true;
            this.Lbl_Amount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_Amount.Location = new System.Drawing.Point(6, 17);
            this.Lbl_Amount.Name = "Lbl_Amount";
            this.Lbl_Amount.Size = new System.Drawing.Size(129, 21);
            this.Lbl_Amount.TabIndex = 655;
            this.Lbl_Amount.Text = "Beløb udbetaling";
            // 
            // tbDisplay
            // 
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(346, 6);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(355, 37);
            this.tbDisplay.TabIndex = 652;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);
            // 
            // touchKeyNumbersWhiteAdv
            // 
            this.touchKeyNumbersWhiteAdv.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.Danish;
            this.touchKeyNumbersWhiteAdv.Location = new System.Drawing.Point(346, 49);
            this.touchKeyNumbersWhiteAdv.Name = "touchKeyNumbersWhiteAdv";
            this.touchKeyNumbersWhiteAdv.ShowClearAll = true;
            this.touchKeyNumbersWhiteAdv.Size = new System.Drawing.Size(355, 354);
            this.touchKeyNumbersWhiteAdv.TabIndex = 660;
            this.touchKeyNumbersWhiteAdv.UserKeyPressedNumbersAdv += new TouchKeyBoard.KeyboardDelegateNumbersAdv(this.touchKeyNumbersWhiteAdv_UserKeyPressedNumbersAdv);
            // 
            // LandaroPosPayOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(709, 410);
            this.Controls.Add(this.LandaroPosPayOut_Fill_Panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LandaroPosPayOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LandaroPosPayOut";
            this.Load += new System.EventHandler(this.LandaroPosPayOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.LandaroPosPayOut_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.PerformLayout();
            this.LandaroPosPayOut_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutAasagText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayOutAmount)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.Misc.UltraPanel LandaroPosPayOut_Fill_Panel;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutAasagText;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPayOutAmount;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPayOutType;
        public Infragistics.Win.Misc.UltraLabel LblCause;
        public Infragistics.Win.Misc.UltraLabel Lbl_Amount;
        private TouchKeyBoard.TouchKeyNumbersAdvWhite touchKeyNumbersWhiteAdv;
    }
}
