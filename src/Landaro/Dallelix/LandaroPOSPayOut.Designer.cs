namespace Landaro.Dallelix
{
    partial class LandaroPosPayOut
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private Infragistics.Win.Misc.UltraPanel LandaroPosPayOut_Fill_Panel;
        private TouchKeyBoard.TouchKeyBoardNumTal touchKeyBoardNumTal1;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOutAasagText;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPayOutAmount;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPayOutType;
        public Infragistics.Win.Misc.UltraLabel lAaasagsText;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTouchProvider1 = new Infragistics.Win.Touch.UltraTouchProvider(this.components);
            this.LandaroPosPayOut_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbPayOutType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbOutAasagText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lAaasagsText = new Infragistics.Win.Misc.UltraLabel();
            this.tbPayOutAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.touchKeyBoardNumTal1 = new TouchKeyBoard.TouchKeyBoardNumTal();
            this.tbDisplay = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).BeginInit();
            this.LandaroPosPayOut_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroPosPayOut_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutAasagText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayOutAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(605, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 454);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(605, 8);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Left
            // 
            this._AbbTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbTypes_Toolbars_Dock_Area_Left.Name = "_AbbTypes_Toolbars_Dock_Area_Left";
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 399);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(597, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 399);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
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
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.lAaasagsText);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.tbPayOutAmount);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.touchKeyBoardNumTal1);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.Controls.Add(this.tbDisplay);
            this.LandaroPosPayOut_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroPosPayOut_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroPosPayOut_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroPosPayOut_Fill_Panel.Name = "LandaroPosPayOut_Fill_Panel";
            this.LandaroPosPayOut_Fill_Panel.Size = new System.Drawing.Size(589, 399);
            this.LandaroPosPayOut_Fill_Panel.TabIndex = 8;
            // 
            // cbPayOutType
            // 
            this.cbPayOutType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbPayOutType.LimitToList = true;
            this.cbPayOutType.Location = new System.Drawing.Point(6, 86);
            this.cbPayOutType.Name = "cbPayOutType";
            this.cbPayOutType.Size = new System.Drawing.Size(291, 39);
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
            this.tbOutAasagText.Size = new System.Drawing.Size(291, 259);
            this.tbOutAasagText.TabIndex = 658;
            // 
            // lAaasagsText
            // 
            this.lAaasagsText.AutoSize = true;
            this.lAaasagsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAaasagsText.Location = new System.Drawing.Point(6, 59);
            this.lAaasagsText.Name = "lAaasagsText";
            this.lAaasagsText.Size = new System.Drawing.Size(139, 21);
            this.lAaasagsText.TabIndex = 657;
            this.lAaasagsText.Text = "Udbetalings årsag";
            this.lAaasagsText.UseAppStyling = false;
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
            this.tbPayOutAmount.Location = new System.Drawing.Point(110, 6);
            this.tbPayOutAmount.MaskInput = "{double:-8.2}";
            this.tbPayOutAmount.Name = "tbPayOutAmount";
            this.tbPayOutAmount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPayOutAmount.PromptChar = ' ';
            this.tbPayOutAmount.ReadOnly = true;
            this.tbPayOutAmount.Size = new System.Drawing.Size(187, 39);
            this.tbPayOutAmount.TabIndex = 656;
            this.tbPayOutAmount.TabStop = false;
            this.tbPayOutAmount.UseAppStyling = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 17);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(98, 21);
            this.ultraLabel1.TabIndex = 655;
            this.ultraLabel1.Text = "Beløb udbet.";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // touchKeyBoardNumTal1
            // 
            this.touchKeyBoardNumTal1.BackColor = System.Drawing.Color.Black;
            this.touchKeyBoardNumTal1.KeyboardLanguage = TouchKeyBoard.LanguageKeyBoardTal.Danish;
            this.touchKeyBoardNumTal1.Location = new System.Drawing.Point(303, 49);
            this.touchKeyBoardNumTal1.Name = "touchKeyBoardNumTal1";
            this.touchKeyBoardNumTal1.Size = new System.Drawing.Size(278, 344);
            this.touchKeyBoardNumTal1.TabIndex = 653;
            this.touchKeyBoardNumTal1.UserKeyPressedTal += new TouchKeyBoard.KeyboardDelegateTal(this.touchKeyBoardNumTal1_UserKeyPressedTal);
            // 
            // tbDisplay
            // 
            this.tbDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDisplay.Location = new System.Drawing.Point(303, 6);
            this.tbDisplay.Multiline = false;
            this.tbDisplay.Name = "tbDisplay";
            this.tbDisplay.Size = new System.Drawing.Size(278, 37);
            this.tbDisplay.TabIndex = 652;
            this.tbDisplay.Text = "";
            this.tbDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDisplay_KeyDown);
            // 
            // LandaroPosPayOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 462);
            this.Controls.Add(this.LandaroPosPayOut_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LandaroPosPayOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LandaroPosPayOut";
            this.Load += new System.EventHandler(this.LandaroPosPayOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTouchProvider1)).EndInit();
            this.LandaroPosPayOut_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroPosPayOut_Fill_Panel.ClientArea.PerformLayout();
            this.LandaroPosPayOut_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPayOutType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOutAasagText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPayOutAmount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
