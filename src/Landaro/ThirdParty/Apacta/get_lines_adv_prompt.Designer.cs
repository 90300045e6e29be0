namespace Landaro.ThirdParty.Apacta;
partial class get_lines_adv_prompt
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxGetLines;
    private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
    private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
    private Infragistics.Win.Misc.UltraButton buCancel;
    private Infragistics.Win.Misc.UltraButton buOk;
    private Infragistics.Win.Misc.UltraGroupBox GbGetLines;
    private System.Windows.Forms.Label lbl_apacta_get_days_back;
    public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_get_days_back;
    private System.Windows.Forms.Label lbl_apacta_status_after_get;
    public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_status_after_get;
    private Infragistics.Win.Misc.UltraGroupBox GbGetOnGuid;
    public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxGetOnGuid;
    private System.Windows.Forms.Label label2;
    public Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGetOnGuid;
    public Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(get_lines_adv_prompt));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.GbGetLines = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_apacta_status_after_get = new System.Windows.Forms.Label();
            this.cb_apacta_status_after_get = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_apacta_get_days_back = new System.Windows.Forms.Label();
            this.cb_apacta_get_days_back = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.CbxGetLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxGetOnGuid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GbGetOnGuid = new Infragistics.Win.Misc.UltraGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TbxGetOnGuid = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbGetLines)).BeginInit();
            this.GbGetLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_get)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_days_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGetLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGetOnGuid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbGetOnGuid)).BeginInit();
            this.GbGetOnGuid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGetOnGuid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel.ClientArea
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CbxGetOnGuid);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.GbGetOnGuid);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.CbxGetLines);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.GbGetLines);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(358, 341);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // GbGetLines
            // 
            this.GbGetLines.Controls.Add(this.lbl_apacta_status_after_get);
            this.GbGetLines.Controls.Add(this.cb_apacta_status_after_get);
            this.GbGetLines.Controls.Add(this.lbl_apacta_get_days_back);
            this.GbGetLines.Controls.Add(this.cb_apacta_get_days_back);
            this.GbGetLines.Enabled = false;
            this.GbGetLines.Location = new System.Drawing.Point(20, 31);
            this.GbGetLines.Name = "GbGetLines";
            this.GbGetLines.Size = new System.Drawing.Size(319, 113);
            this.GbGetLines.TabIndex = 636;
            this.GbGetLines.Text = "Hent linjer";
            // 
            // lbl_apacta_status_after_get
            // 
            this.lbl_apacta_status_after_get.AutoSize = true;
            this.lbl_apacta_status_after_get.Location = new System.Drawing.Point(6, 76);
            this.lbl_apacta_status_after_get.Name = "lbl_apacta_status_after_get";
            this.lbl_apacta_status_after_get.Size = new System.Drawing.Size(163, 13);
            this.lbl_apacta_status_after_get.TabIndex = 573;
            this.lbl_apacta_status_after_get.Text = "Sæt status efter linjerne er hentet";
            // 
            // cb_apacta_status_after_get
            // 
            this.cb_apacta_status_after_get.Location = new System.Drawing.Point(182, 72);
            this.cb_apacta_status_after_get.Name = "cb_apacta_status_after_get";
            this.cb_apacta_status_after_get.Size = new System.Drawing.Size(120, 21);
            this.cb_apacta_status_after_get.TabIndex = 572;
            // 
            // lbl_apacta_get_days_back
            // 
            this.lbl_apacta_get_days_back.AutoSize = true;
            this.lbl_apacta_get_days_back.Location = new System.Drawing.Point(6, 28);
            this.lbl_apacta_get_days_back.Name = "lbl_apacta_get_days_back";
            this.lbl_apacta_get_days_back.Size = new System.Drawing.Size(112, 13);
            this.lbl_apacta_get_days_back.TabIndex = 569;
            this.lbl_apacta_get_days_back.Text = "Henter linjer i perioden";
            // 
            // cb_apacta_get_days_back
            // 
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Hele perioden";
            valueListItem2.DataValue = ((short)(7));
            valueListItem2.DisplayText = "Seneste 7 dage";
            valueListItem3.DataValue = ((short)(14));
            valueListItem3.DisplayText = "Seneste 14 dage";
            valueListItem4.DataValue = ((short)(30));
            valueListItem4.DisplayText = "Seneste 30 dage";
            this.cb_apacta_get_days_back.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cb_apacta_get_days_back.Location = new System.Drawing.Point(182, 24);
            this.cb_apacta_get_days_back.Name = "cb_apacta_get_days_back";
            this.cb_apacta_get_days_back.Size = new System.Drawing.Size(120, 21);
            this.cb_apacta_get_days_back.TabIndex = 28;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(189, 284);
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
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(53, 284);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 341);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(366, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 341);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(374, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 373);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(374, 8);
            // 
            // CbxGetLines
            // 
            this.CbxGetLines.AutoSize = true;
            this.CbxGetLines.Location = new System.Drawing.Point(28, 10);
            this.CbxGetLines.Name = "CbxGetLines";
            this.CbxGetLines.Size = new System.Drawing.Size(14, 13);
            this.CbxGetLines.TabIndex = 637;
            this.CbxGetLines.CheckedChanged += new System.EventHandler(this.CbxGetLines_CheckedChanged);
            // 
            // CbxGetOnGuid
            // 
            this.CbxGetOnGuid.AutoSize = true;
            this.CbxGetOnGuid.Location = new System.Drawing.Point(28, 166);
            this.CbxGetOnGuid.Name = "CbxGetOnGuid";
            this.CbxGetOnGuid.Size = new System.Drawing.Size(14, 13);
            this.CbxGetOnGuid.TabIndex = 639;
            this.CbxGetOnGuid.CheckedChanged += new System.EventHandler(this.CbxGetOnGuid_CheckedChanged);
            // 
            // GbGetOnGuid
            // 
            this.GbGetOnGuid.Controls.Add(this.TbxGetOnGuid);
            this.GbGetOnGuid.Controls.Add(this.label2);
            this.GbGetOnGuid.Enabled = false;
            this.GbGetOnGuid.Location = new System.Drawing.Point(20, 185);
            this.GbGetOnGuid.Name = "GbGetOnGuid";
            this.GbGetOnGuid.Size = new System.Drawing.Size(319, 85);
            this.GbGetOnGuid.TabIndex = 638;
            this.GbGetOnGuid.Text = "Hent linjer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 569;
            this.label2.Text = "Hente opgaver og linjer på Apacta Id\'et";
            // 
            // TbxGetOnGuid
            // 
            this.TbxGetOnGuid.Location = new System.Drawing.Point(9, 49);
            this.TbxGetOnGuid.Name = "TbxGetOnGuid";
            this.TbxGetOnGuid.Size = new System.Drawing.Size(293, 21);
            this.TbxGetOnGuid.TabIndex = 570;
            // 
            // get_lines_adv_prompt
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(374, 381);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "get_lines_adv_prompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data import";
            this.Load += new System.EventHandler(this.get_lines_adv_prompt_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.get_lines_adv_prompt_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbGetLines)).EndInit();
            this.GbGetLines.ResumeLayout(false);
            this.GbGetLines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_get)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_days_back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGetLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGetOnGuid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbGetOnGuid)).EndInit();
            this.GbGetOnGuid.ResumeLayout(false);
            this.GbGetOnGuid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGetOnGuid)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
