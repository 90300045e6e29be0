using System.Drawing;
using System.Windows.Forms;
 
namespace Landaro.Functions { 
    partial class PromptPrint_picklist {

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNumberOfCopies;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_print_level_total;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_print_level_2;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_print_level_1;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxNumbersOfLevels;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDetailList;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxPickList;


        private System.ComponentModel.IContainer components = null; 

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptPrint_picklist));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_print_level_total = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_print_level_2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_print_level_1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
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
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_print_level_total);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_print_level_2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_print_level_1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbNumberOfCopies);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbPrintTypeOutput);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(296, 270);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cb_print_level_total
            // 
            this.cb_print_level_total.AutoSize = true;
            this.cb_print_level_total.Checked = true;
            this.cb_print_level_total.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_print_level_total.Location = new System.Drawing.Point(71, 175);
            this.cb_print_level_total.Name = "cb_print_level_total";
            this.cb_print_level_total.Size = new System.Drawing.Size(166, 17);
            this.cb_print_level_total.TabIndex = 657;
            this.cb_print_level_total.Text = "Udskriv sammentalt-plukliste";
            // 
            // cb_print_level_2
            // 
            this.cb_print_level_2.AutoSize = true;
            this.cb_print_level_2.Checked = true;
            this.cb_print_level_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_print_level_2.Location = new System.Drawing.Point(71, 137);
            this.cb_print_level_2.Name = "cb_print_level_2";
            this.cb_print_level_2.Size = new System.Drawing.Size(148, 17);
            this.cb_print_level_2.TabIndex = 656;
            this.cb_print_level_2.Text = "Udskriv stykliste niveau 2";
            // 
            // cb_print_level_1
            // 
            this.cb_print_level_1.AutoSize = true;
            this.cb_print_level_1.Checked = true;
            this.cb_print_level_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_print_level_1.Location = new System.Drawing.Point(71, 114);
            this.cb_print_level_1.Name = "cb_print_level_1";
            this.cb_print_level_1.Size = new System.Drawing.Size(148, 17);
            this.cb_print_level_1.TabIndex = 655;
            this.cb_print_level_1.Text = "Udskriv stykliste niveau 1";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(20, 73);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel2.TabIndex = 640;
            this.ultraLabel2.Text = "Antal kopier";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(20, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel1.TabIndex = 639;
            this.ultraLabel1.Text = "Output til";
            // 
            // tbNumberOfCopies
            // 
            this.tbNumberOfCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumberOfCopies.Location = new System.Drawing.Point(95, 60);
            this.tbNumberOfCopies.MinValue = 1;
            this.tbNumberOfCopies.Name = "tbNumberOfCopies";
            this.tbNumberOfCopies.NullText = "1";
            this.tbNumberOfCopies.PromptChar = ' ';
            this.tbNumberOfCopies.Size = new System.Drawing.Size(181, 31);
            this.tbNumberOfCopies.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbNumberOfCopies.SpinIncrement = 1;
            this.tbNumberOfCopies.TabIndex = 636;
            this.tbNumberOfCopies.UseAppStyling = false;
            this.tbNumberOfCopies.Value = 1;
            // 
            // buCancel
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(156, 218);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(20, 218);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbPrintTypeOutput
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.TextHAlignAsString = "Center";
            this.cbPrintTypeOutput.Appearance = appearance3;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbPrintTypeOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(95, 23);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(181, 31);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 107;
            this.cbPrintTypeOutput.UseAppStyling = false;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 270);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(304, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 270);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(312, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 302);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(312, 8);
            // 
            // PromptPrint_picklist
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(312, 310);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptPrint_picklist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.PromptPrint_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptPrint_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            // TbxNumbersOfLevels, CbxDetailList, CbxPickList
            this.TbxNumbersOfLevels = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.TbxNumbersOfLevels.Location = new System.Drawing.Point(225, 114);
            this.TbxNumbersOfLevels.Name = "TbxNumbersOfLevels";
            this.TbxNumbersOfLevels.Size = new System.Drawing.Size(40, 21);
            this.TbxNumbersOfLevels.Value = 3;
            this.CbxDetailList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxDetailList.Checked = true;
            this.CbxDetailList.Location = new System.Drawing.Point(225, 137);
            this.CbxDetailList.Name = "CbxDetailList";
            this.CbxDetailList.Text = "Detaljeliste";
            this.CbxPickList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxPickList.Checked = true;
            this.CbxPickList.Location = new System.Drawing.Point(225, 160);
            this.CbxPickList.Name = "CbxPickList";
            this.CbxPickList.Text = "Plukliste";
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.TbxNumbersOfLevels);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CbxDetailList);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CbxPickList);
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_print_level_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
