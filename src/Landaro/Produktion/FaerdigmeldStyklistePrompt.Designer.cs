namespace Landaro.Produktion
{
	partial class FaerdigmeldStyklistePrompt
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaerdigmeldStyklistePrompt));
			this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
			this.FaerdigmeldStyklistePrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.l_location = new Infragistics.Win.Misc.UltraLabel();
			this.cbLokation = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.tbAntalFaerdig = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lAntalFaerdig = new Infragistics.Win.Misc.UltraLabel();
			this.buCancel = new Infragistics.Win.Misc.UltraButton();
			this.buOk = new Infragistics.Win.Misc.UltraButton();
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
			this.ValidatorAntal = new Infragistics.Win.Misc.UltraValidator(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.SuspendLayout();
			this.FaerdigmeldStyklistePrompt_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbLokation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAntalFaerdig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ValidatorAntal)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraFormManager1
			// 
			this.ultraFormManager1.Form = this;
			// 
			// FaerdigmeldStyklistePrompt_Fill_Panel
			// 
			// 
			// FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea
			// 
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.l_location);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.cbLokation);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.tbAntalFaerdig);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.lAntalFaerdig);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FaerdigmeldStyklistePrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FaerdigmeldStyklistePrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.Name = "FaerdigmeldStyklistePrompt_Fill_Panel";
			this.FaerdigmeldStyklistePrompt_Fill_Panel.Size = new System.Drawing.Size(390, 206);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.TabIndex = 0;
			// 
			// l_location
			// 
			this.l_location.AutoSize = true;
			this.l_location.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.l_location.Location = new System.Drawing.Point(41, 75);
			this.l_location.Name = "l_location";
			this.l_location.Size = new System.Drawing.Size(99, 26);
			this.l_location.TabIndex = 8;
			this.l_location.Text = "Lagersted";
			this.l_location.UseAppStyling = false;
			// 
			// cbLokation
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColorDisabled = System.Drawing.Color.White;
			appearance3.ForeColor = System.Drawing.Color.Black;
			appearance3.ForeColorDisabled = System.Drawing.Color.Black;
			appearance3.TextHAlignAsString = "Left";
			this.cbLokation.Appearance = appearance3;
			this.cbLokation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbLokation.DisplayLayout.Appearance = appearance4;
			this.cbLokation.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbLokation.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.SystemColors.Window;
			this.cbLokation.DisplayLayout.GroupByBox.Appearance = appearance5;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbLokation.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
			this.cbLokation.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbLokation.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
			this.cbLokation.DisplayLayout.MaxColScrollRegions = 1;
			this.cbLokation.DisplayLayout.MaxRowScrollRegions = 1;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbLokation.DisplayLayout.Override.ActiveCellAppearance = appearance8;
			appearance9.BackColor = System.Drawing.SystemColors.Highlight;
			appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbLokation.DisplayLayout.Override.ActiveRowAppearance = appearance9;
			this.cbLokation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbLokation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			this.cbLokation.DisplayLayout.Override.CardAreaAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbLokation.DisplayLayout.Override.CellAppearance = appearance11;
			this.cbLokation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbLokation.DisplayLayout.Override.CellPadding = 0;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance12.BorderColor = System.Drawing.SystemColors.Window;
			this.cbLokation.DisplayLayout.Override.GroupByRowAppearance = appearance12;
			appearance13.TextHAlignAsString = "Left";
			this.cbLokation.DisplayLayout.Override.HeaderAppearance = appearance13;
			this.cbLokation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbLokation.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.BorderColor = System.Drawing.Color.Silver;
			this.cbLokation.DisplayLayout.Override.RowAppearance = appearance14;
			this.cbLokation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbLokation.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
			this.cbLokation.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbLokation.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbLokation.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbLokation.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cbLokation.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbLokation.LimitToList = true;
			this.cbLokation.Location = new System.Drawing.Point(146, 71);
			this.cbLokation.Name = "cbLokation";
			this.cbLokation.Size = new System.Drawing.Size(186, 32);
			this.cbLokation.TabIndex = 7;
			this.cbLokation.UseAppStyling = false;
			this.cbLokation.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLokation_InitializeLayout);
			// 
			// tbAntalFaerdig
			// 
			appearance16.TextHAlignAsString = "Right";
			this.tbAntalFaerdig.Appearance = appearance16;
			this.tbAntalFaerdig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbAntalFaerdig.Location = new System.Drawing.Point(146, 32);
			this.tbAntalFaerdig.Name = "tbAntalFaerdig";
			this.tbAntalFaerdig.Size = new System.Drawing.Size(186, 33);
			this.tbAntalFaerdig.TabIndex = 1;
			this.tbAntalFaerdig.Text = "1";
			this.tbAntalFaerdig.UseAppStyling = false;
			// 
			// lAntalFaerdig
			// 
			this.lAntalFaerdig.AutoSize = true;
			this.lAntalFaerdig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lAntalFaerdig.Location = new System.Drawing.Point(41, 36);
			this.lAntalFaerdig.Name = "lAntalFaerdig";
			this.lAntalFaerdig.Size = new System.Drawing.Size(54, 26);
			this.lAntalFaerdig.TabIndex = 6;
			this.lAntalFaerdig.Text = "Antal";
			this.lAntalFaerdig.UseAppStyling = false;
			// 
			// buCancel
			// 
			appearance2.Image = resources.GetObject("appearance2.Image");
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			this.buCancel.Appearance = appearance2;
			this.buCancel.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)17;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(202, 145);
			this.buCancel.Name = "buCancel";
			this.buCancel.Padding = new System.Drawing.Size(3, 0);
			this.buCancel.ShowOutline = false;
			this.buCancel.Size = new System.Drawing.Size(100, 40);
			this.buCancel.TabIndex = 3;
			this.buCancel.Text = "Fortryd";
			this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// buOk
			// 
			appearance1.Image = resources.GetObject("appearance1.Image");
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.buOk.Appearance = appearance1;
			this.buOk.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)17;
			this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buOk.Location = new System.Drawing.Point(87, 145);
			this.buOk.Name = "buOk";
			this.buOk.Padding = new System.Drawing.Size(3, 0);
			this.buOk.ShowOutline = false;
			this.buOk.Size = new System.Drawing.Size(100, 40);
			this.buOk.TabIndex = 2;
			this.buOk.Text = "Ok";
			this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left
			// 
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left";
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 206);
			// 
			// _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right
			// 
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(398, 32);
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right";
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 206);
			// 
			// _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top
			// 
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top";
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(406, 32);
			// 
			// _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom
			// 
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 238);
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom";
			this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(406, 8);
			// 
			// ValidatorAntal
			// 
			this.ValidatorAntal.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorAntal_Validating);
			// 
			// FaerdigmeldStyklistePrompt
			// 
			this.AcceptButton = this.buOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buCancel;
			this.ClientSize = new System.Drawing.Size(406, 246);
			this.Controls.Add(this.FaerdigmeldStyklistePrompt_Fill_Panel);
			this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left);
			this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right);
			this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top);
			this.Controls.Add(this._FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FaerdigmeldStyklistePrompt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Færdigmelding";
			this.Load += new System.EventHandler(this.FaerdigmeldStyklistePrompt_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.ResumeLayout(false);
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ClientArea.PerformLayout();
			this.FaerdigmeldStyklistePrompt_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbLokation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAntalFaerdig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ValidatorAntal)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
		private Infragistics.Win.Misc.UltraPanel FaerdigmeldStyklistePrompt_Fill_Panel;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Left;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Right;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Top;
		private Infragistics.Win.UltraWinForm.UltraFormDockArea _FaerdigmeldStyklistePrompt_UltraFormManager_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraButton buCancel;
		private Infragistics.Win.Misc.UltraButton buOk;
		private Infragistics.Win.Misc.UltraLabel lAntalFaerdig;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor tbAntalFaerdig;
		private Infragistics.Win.Misc.UltraValidator ValidatorAntal;
		public Infragistics.Win.Misc.UltraLabel l_location;
	}
}
