namespace Landaro.Functions
{
    partial class SetAccountBank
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
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetAccountBank));
            this.form_manager = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbAccountKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbAccountNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_to = new Infragistics.Win.Misc.UltraLabel();
            this.btn_cancel = new Infragistics.Win.Misc.UltraButton();
            this.btn_ok = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._SetAccountBank_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SetAccountBank_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SetAccountBank_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.form_manager)).BeginInit();
            this.Fill_Panel.ClientArea.SuspendLayout();
            this.Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccountKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccountNavn)).BeginInit();
            this.SuspendLayout();
            // 
            // form_manager
            // 
            this.form_manager.Form = this;
            // 
            // Fill_Panel
            // 
            // 
            // Fill_Panel.ClientArea
            // 
            this.Fill_Panel.ClientArea.Controls.Add(this.cbAccountKonto);
            this.Fill_Panel.ClientArea.Controls.Add(this.cbAccountNavn);
            this.Fill_Panel.ClientArea.Controls.Add(this.lbl_to);
            this.Fill_Panel.ClientArea.Controls.Add(this.btn_cancel);
            this.Fill_Panel.ClientArea.Controls.Add(this.btn_ok);
            this.Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.Fill_Panel.Name = "Fill_Panel";
            this.Fill_Panel.Size = new System.Drawing.Size(303, 167);
            this.Fill_Panel.TabIndex = 0;
            // 
            // cbAccountKonto
            // 
            this.cbAccountKonto.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance1.BackColor = System.Drawing.Color.White;
            this.cbAccountKonto.Appearance = appearance1;
            this.cbAccountKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbAccountKonto.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbAccountKonto.DisplayLayout.Appearance = appearance2;
            this.cbAccountKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbAccountKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAccountKonto.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAccountKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cbAccountKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAccountKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cbAccountKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbAccountKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAccountKonto.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbAccountKonto.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cbAccountKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbAccountKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cbAccountKonto.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbAccountKonto.DisplayLayout.Override.CellAppearance = appearance9;
            this.cbAccountKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbAccountKonto.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAccountKonto.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cbAccountKonto.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cbAccountKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbAccountKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cbAccountKonto.DisplayLayout.Override.RowAppearance = appearance12;
            this.cbAccountKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbAccountKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cbAccountKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbAccountKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbAccountKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbAccountKonto.LimitToList = true;
            this.cbAccountKonto.Location = new System.Drawing.Point(11, 68);
            this.cbAccountKonto.Name = "cbAccountKonto";
            this.cbAccountKonto.Size = new System.Drawing.Size(98, 22);
            this.cbAccountKonto.TabIndex = 291;
            this.cbAccountKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // cbAccountNavn
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.cbAccountNavn.Appearance = appearance14;
            this.cbAccountNavn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbAccountNavn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbAccountNavn.DisplayLayout.Appearance = appearance15;
            this.cbAccountNavn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbAccountNavn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAccountNavn.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAccountNavn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.cbAccountNavn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbAccountNavn.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.cbAccountNavn.DisplayLayout.MaxColScrollRegions = 1;
            this.cbAccountNavn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAccountNavn.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbAccountNavn.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.cbAccountNavn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbAccountNavn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.cbAccountNavn.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbAccountNavn.DisplayLayout.Override.CellAppearance = appearance22;
            this.cbAccountNavn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbAccountNavn.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cbAccountNavn.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.cbAccountNavn.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.cbAccountNavn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbAccountNavn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.cbAccountNavn.DisplayLayout.Override.RowAppearance = appearance25;
            this.cbAccountNavn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbAccountNavn.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.cbAccountNavn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbAccountNavn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbAccountNavn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbAccountNavn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbAccountNavn.Location = new System.Drawing.Point(115, 68);
            this.cbAccountNavn.Name = "cbAccountNavn";
            this.cbAccountNavn.Size = new System.Drawing.Size(175, 22);
            this.cbAccountNavn.TabIndex = 292;
            this.cbAccountNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // lbl_to
            // 
            this.lbl_to.AutoSize = true;
            this.lbl_to.Location = new System.Drawing.Point(10, 48);
            this.lbl_to.Name = "lbl_to";
            this.lbl_to.Size = new System.Drawing.Size(112, 14);
            this.lbl_to.TabIndex = 10;
            this.lbl_to.Text = "Vælg konto (F5=Søg)";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.Image = resources.GetObject("appearance30.Image");
            this.btn_cancel.Appearance = appearance30;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(176, 108);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Padding = new System.Drawing.Size(3, 0);
            this.btn_cancel.ShowOutline = false;
            this.btn_cancel.Size = new System.Drawing.Size(100, 40);
            this.btn_cancel.TabIndex = 80;
            this.btn_cancel.Text = "Fortryd (F7)";
            this.btn_cancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance29.Image = resources.GetObject("appearance29.Image");
            this.btn_ok.Appearance = appearance29;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.Location = new System.Drawing.Point(29, 108);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Padding = new System.Drawing.Size(3, 0);
            this.btn_ok.ShowOutline = false;
            this.btn_ok.Size = new System.Drawing.Size(100, 40);
            this.btn_ok.TabIndex = 70;
            this.btn_ok.Text = "Ok (F6)";
            this.btn_ok.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(5, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(293, 43);
            this.ultraLabel1.TabIndex = 85;
            this.ultraLabel1.Text = "Der er ikke valgt nogen finanskonto som bankkonto. Der skal som minimum være valgt en konto.";
            // 
            // _SetAccountBank_UltraFormManager_Dock_Area_Left
            // 
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.FormManager = this.form_manager;
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.Name = "_SetAccountBank_UltraFormManager_Dock_Area_Left";
            this._SetAccountBank_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 167);
            // 
            // _SetAccountBank_UltraFormManager_Dock_Area_Right
            // 
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.FormManager = this.form_manager;
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(311, 32);
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.Name = "_SetAccountBank_UltraFormManager_Dock_Area_Right";
            this._SetAccountBank_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 167);
            // 
            // _SetAccountBank_UltraFormManager_Dock_Area_Top
            // 
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.FormManager = this.form_manager;
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.Name = "_SetAccountBank_UltraFormManager_Dock_Area_Top";
            this._SetAccountBank_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(319, 32);
            // 
            // _SetAccountBank_UltraFormManager_Dock_Area_Bottom
            // 
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.FormManager = this.form_manager;
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 199);
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.Name = "_SetAccountBank_UltraFormManager_Dock_Area_Bottom";
            this._SetAccountBank_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(319, 8);
            // 
            // SetAccountBank
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(319, 207);
            this.Controls.Add(this.Fill_Panel);
            this.Controls.Add(this._SetAccountBank_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SetAccountBank_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SetAccountBank_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SetAccountBank_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SetAccountBank";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Bankkonto";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SetAccountBank_Load);
            this.Shown += new System.EventHandler(this.SetAccountBank_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetAccountBank_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SetAccountBank_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.form_manager)).EndInit();
            this.Fill_Panel.ClientArea.ResumeLayout(false);
            this.Fill_Panel.ClientArea.PerformLayout();
            this.Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbAccountKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccountNavn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinForm.UltraFormManager form_manager;
        private Infragistics.Win.Misc.UltraPanel Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SetAccountBank_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SetAccountBank_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SetAccountBank_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SetAccountBank_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton btn_cancel;
        private Infragistics.Win.Misc.UltraButton btn_ok;
        private Infragistics.Win.Misc.UltraLabel lbl_to;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAccountKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAccountNavn;
    }
}
