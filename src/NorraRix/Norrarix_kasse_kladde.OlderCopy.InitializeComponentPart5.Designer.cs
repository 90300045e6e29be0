namespace NorraRix
{
	using System;
	using System.Windows.Forms;
	using Landaro.Utilities;
	using GlobalFormLib;
	using MenuToolLib;
	using GlobalCacheAll;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;

	public partial class Norrarix_kasse_kladde
	{
		private void InitializeComponentPart5()
		{
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			this.tbMkontoNavn.UseAppStyling = false;
			this.tbMkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(512, 17);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 13);
			this.label8.TabIndex = 43;
			this.label8.Text = "Moms%";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(244, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(109, 13);
			this.label3.TabIndex = 25;
			this.label3.Text = "Modkonto kontonavn";
			// 
			// tbMomsProcent
			// 
			appearance85.BackColor = System.Drawing.Color.Silver;
			appearance85.BackColorDisabled = System.Drawing.Color.Silver;
			appearance85.TextHAlignAsString = "Center";
			this.tbMomsProcent.Appearance = appearance85;
			this.tbMomsProcent.BackColor = System.Drawing.Color.Silver;
			this.tbMomsProcent.Location = new System.Drawing.Point(515, 33);
			this.tbMomsProcent.Name = "tbMomsProcent";
			this.tbMomsProcent.ReadOnly = true;
			this.tbMomsProcent.Size = new System.Drawing.Size(48, 19);
			this.tbMomsProcent.TabIndex = 42;
			this.tbMomsProcent.TabStop = false;
			this.tbMomsProcent.UseAppStyling = false;
			this.tbMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(777, 14);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 13);
			this.label6.TabIndex = 31;
			this.label6.Text = "Valuta";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(401, 17);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 41;
			this.label5.Text = "Beløb";
			// 
			// tbKurs
			// 
			appearance86.BackColor = System.Drawing.Color.Silver;
			appearance86.BackColorDisabled = System.Drawing.Color.Silver;
			appearance86.TextHAlignAsString = "Right";
			this.tbKurs.Appearance = appearance86;
			this.tbKurs.BackColor = System.Drawing.Color.Silver;
			this.tbKurs.Location = new System.Drawing.Point(780, 72);
			this.tbKurs.Name = "tbKurs";
			this.tbKurs.ReadOnly = true;
			this.tbKurs.Size = new System.Drawing.Size(75, 19);
			this.tbKurs.TabIndex = 32;
			this.tbKurs.TabStop = false;
			this.tbKurs.UseAppStyling = false;
			this.tbKurs.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// tbNettoBelob
			// 
			appearance87.BackColor = System.Drawing.Color.Silver;
			appearance87.BackColorDisabled = System.Drawing.Color.Silver;
			appearance87.TextHAlignAsString = "Right";
			this.tbNettoBelob.Appearance = appearance87;
			this.tbNettoBelob.BackColor = System.Drawing.Color.Silver;
			this.tbNettoBelob.Location = new System.Drawing.Point(404, 33);
			this.tbNettoBelob.Name = "tbNettoBelob";
			this.tbNettoBelob.ReadOnly = true;
			this.tbNettoBelob.Size = new System.Drawing.Size(105, 19);
			this.tbNettoBelob.TabIndex = 40;
			this.tbNettoBelob.TabStop = false;
			this.tbNettoBelob.UseAppStyling = false;
			this.tbNettoBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(777, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 13);
			this.label7.TabIndex = 33;
			this.label7.Text = "Valutakurs";
			// 
			// cbValuta
			// 
			appearance88.BackColor = System.Drawing.SystemColors.Window;
			appearance88.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbValuta.DisplayLayout.Appearance = appearance88;
			this.cbValuta.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbValuta.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance89.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance89.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance89.BorderColor = System.Drawing.SystemColors.Window;
			this.cbValuta.DisplayLayout.GroupByBox.Appearance = appearance89;
			appearance90.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbValuta.DisplayLayout.GroupByBox.BandLabelAppearance = appearance90;
			this.cbValuta.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance91.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance91.BackColor2 = System.Drawing.SystemColors.Control;
			appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbValuta.DisplayLayout.GroupByBox.PromptAppearance = appearance91;
			this.cbValuta.DisplayLayout.MaxColScrollRegions = 1;
			this.cbValuta.DisplayLayout.MaxRowScrollRegions = 1;
			appearance92.BackColor = System.Drawing.SystemColors.Window;
			appearance92.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbValuta.DisplayLayout.Override.ActiveCellAppearance = appearance92;
			appearance93.BackColor = System.Drawing.SystemColors.Highlight;
			appearance93.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbValuta.DisplayLayout.Override.ActiveRowAppearance = appearance93;
			this.cbValuta.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbValuta.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance94.BackColor = System.Drawing.SystemColors.Window;
			this.cbValuta.DisplayLayout.Override.CardAreaAppearance = appearance94;
			appearance95.BorderColor = System.Drawing.Color.Silver;
			appearance95.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbValuta.DisplayLayout.Override.CellAppearance = appearance95;
			this.cbValuta.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.cbValuta.DisplayLayout.Override.CellPadding = 0;
			appearance96.BackColor = System.Drawing.SystemColors.Control;
			appearance96.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance96.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance96.BorderColor = System.Drawing.SystemColors.Window;
			this.cbValuta.DisplayLayout.Override.GroupByRowAppearance = appearance96;
			appearance97.TextHAlignAsString = "Left";
			this.cbValuta.DisplayLayout.Override.HeaderAppearance = appearance97;
			this.cbValuta.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbValuta.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
			appearance98.BackColor = System.Drawing.SystemColors.Window;
			appearance98.BorderColor = System.Drawing.Color.Silver;
			this.cbValuta.DisplayLayout.Override.RowAppearance = appearance98;
			this.cbValuta.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance99.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbValuta.DisplayLayout.Override.TemplateAddRowAppearance = appearance99;
			this.cbValuta.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbValuta.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbValuta.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbValuta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cbValuta.Location = new System.Drawing.Point(780, 30);
			this.cbValuta.Name = "cbValuta";
			this.cbValuta.Size = new System.Drawing.Size(75, 22);
			this.cbValuta.TabIndex = 39;
			this.cbValuta.TabStop = false;
			this.cbValuta.UseAppStyling = false;
			// 
			// Norrarix_kasse_kladde
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1191, 802);
			this.Controls.Add(this.Norrarix_kasse_kladde_Fill_Panel);
			this.Controls.Add(this.gbTotaler);
			this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Top);
			this.Name = "Norrarix_kasse_kladde";
			this.Text = "Norrarix_kasse_kladde";
			this.Load += new System.EventHandler(this.Norrarix_kasse_kladde_Load);
			this.Shown += new System.EventHandler(this.Norrarix_kasse_kladde_Shown);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_kladde_linjer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_bund)).EndInit();
			this.gb_bund.ResumeLayout(false);
			this.gb_bund.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_top)).EndInit();
			this.gb_top.ResumeLayout(false);
			this.gb_top.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbl_error)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldoO1)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_kreditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_debitor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_finans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_bookkeeping_types)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_employee)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_art)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_proj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTextArchiv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.Norrarix_kasse_kladde_Fill_Panel.ClientArea.ResumeLayout(false);
			this.Norrarix_kasse_kladde_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).EndInit();
			this.tcInvenJourEntries.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
			this.gbTotaler.ResumeLayout(false);
			this.gbTotaler.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbNettoBelobRV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbl_line_note)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_identifikation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tb_eksternt_bilagsnr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob_modkonto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cal_due_date)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_post_type)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbKurs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbValuta)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
