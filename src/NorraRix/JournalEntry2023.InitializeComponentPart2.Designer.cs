using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Windows.Forms;
using System.Drawing;
using Appearance = Infragistics.Win.Appearance;

namespace NorraRix
{
	public partial class JournalEntry2023 : Form
	{
		private void InitializeComponentPart2()
		{
			this.ultraGroupBox1.Controls.Add(this.l_Efter5);
			this.ultraGroupBox1.Controls.Add(this.l_Efter4);
			this.ultraGroupBox1.Controls.Add(this.l_Efter3);
			this.ultraGroupBox1.Controls.Add(this.l_Efter2);
			this.ultraGroupBox1.Controls.Add(this.label1);
			this.ultraGroupBox1.Controls.Add(this.l_Efter1);
			this.ultraGroupBox1.Controls.Add(this.l_Start9);
			this.ultraGroupBox1.Controls.Add(this.l_Start8);
			this.ultraGroupBox1.Controls.Add(this.l_Start7);
			this.ultraGroupBox1.Controls.Add(this.l_Start6);
			this.ultraGroupBox1.Controls.Add(this.l_Start5);
			this.ultraGroupBox1.Controls.Add(this.l_Start4);
			this.ultraGroupBox1.Controls.Add(this.l_Start3);
			this.ultraGroupBox1.Controls.Add(this.l_Start2);
			this.ultraGroupBox1.Controls.Add(this.l_StartSaldi);
			this.ultraGroupBox1.Controls.Add(this.l_Start1);
			this.ultraGroupBox1.Controls.Add(this.l_Saldo);
			this.ultraGroupBox1.Controls.Add(this.l_Efter9);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1329, 190);
			this.ultraGroupBox1.TabIndex = 10;
			this.ultraGroupBox1.Text = "Beholdninger";

            Appearance appearance0 = new Appearance();
            appearance0.TextHAlignAsString = "Center";
            appearance0.TextVAlignAsString = "Bottom";
            this.lKtoNr9.Appearance = appearance0;
			this.lKtoNr9.AutoSize = true;
			this.lKtoNr9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr9.Location = new System.Drawing.Point(1160, 25);
			this.lKtoNr9.Name = "lKtoNr9";
			this.lKtoNr9.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr9.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr9.TabIndex = 83;
			this.lKtoNr9.Text = "KtoNr";
			this.lKtoNr9.Visible = false;

            Appearance appearance1 = new Appearance();
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Bottom";
            this.lKtoNr8.Appearance = appearance1;
			this.lKtoNr8.AutoSize = true;
			this.lKtoNr8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr8.Location = new System.Drawing.Point(1028, 25);
			this.lKtoNr8.Name = "lKtoNr8";
			this.lKtoNr8.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr8.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr8.TabIndex = 82;
			this.lKtoNr8.Text = "KtoNr";
			this.lKtoNr8.Visible = false;

            Appearance appearance2 = new Appearance();
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Bottom";
            this.lKtoNr7.Appearance = appearance2;
			this.lKtoNr7.AutoSize = true;
			this.lKtoNr7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr7.Location = new System.Drawing.Point(896, 25);
			this.lKtoNr7.Name = "lKtoNr7";
			this.lKtoNr7.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr7.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr7.TabIndex = 81;
			this.lKtoNr7.Text = "KtoNr";
			this.lKtoNr7.Visible = false;

            Appearance appearance14 = new Appearance();
            appearance14.TextHAlignAsString = "Center";
            appearance14.TextVAlignAsString = "Bottom";
            this.lKtoNr6.Appearance = appearance14;
			this.lKtoNr6.AutoSize = true;
			this.lKtoNr6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr6.Location = new System.Drawing.Point(764, 25);
			this.lKtoNr6.Name = "lKtoNr6";
			this.lKtoNr6.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr6.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr6.TabIndex = 80;
			this.lKtoNr6.Text = "KtoNr";
			this.lKtoNr6.Visible = false;

            Appearance appearance3 = new Appearance();
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Bottom";
            this.lKtoNr5.Appearance = appearance3;
			this.lKtoNr5.AutoSize = true;
			this.lKtoNr5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr5.Location = new System.Drawing.Point(632, 25);
			this.lKtoNr5.Name = "lKtoNr5";
			this.lKtoNr5.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr5.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr5.TabIndex = 79;
			this.lKtoNr5.Text = "KtoNr";
			this.lKtoNr5.Visible = false;

            Appearance appearance4 = new Appearance();
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Bottom";
            this.lKtoNr4.Appearance = appearance4;
			this.lKtoNr4.AutoSize = true;
			this.lKtoNr4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr4.Location = new System.Drawing.Point(500, 25);
			this.lKtoNr4.Name = "lKtoNr4";
			this.lKtoNr4.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr4.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr4.TabIndex = 78;
			this.lKtoNr4.Text = "KtoNr";
			this.lKtoNr4.Visible = false;

            Appearance appearance5 = new Appearance();
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Bottom";
            this.lKtoNr3.Appearance = appearance5;
			this.lKtoNr3.AutoSize = true;
			this.lKtoNr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr3.Location = new System.Drawing.Point(368, 25);
			this.lKtoNr3.Name = "lKtoNr3";
			this.lKtoNr3.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr3.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr3.TabIndex = 77;
			this.lKtoNr3.Text = "KtoNr";
			this.lKtoNr3.Visible = false;

            Appearance appearance6 = new Appearance();
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Bottom";
            this.lKtoNr2.Appearance = appearance6;
			this.lKtoNr2.AutoSize = true;
			this.lKtoNr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr2.Location = new System.Drawing.Point(236, 25);
			this.lKtoNr2.Name = "lKtoNr2";
			this.lKtoNr2.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr2.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr2.TabIndex = 76;
			this.lKtoNr2.Text = "KtoNr";
			this.lKtoNr2.Visible = false;

			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 26);
			this.label4.Name = "label4";
			this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label4.Size = new System.Drawing.Size(46, 13);
			this.label4.TabIndex = 75;
			this.label4.Text = "KontoNr";

            Appearance appearance7 = new Appearance();
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Bottom";
            this.lKtoNr1.Appearance = appearance7;
			this.lKtoNr1.AutoSize = true;
			this.lKtoNr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lKtoNr1.Location = new System.Drawing.Point(104, 25);
			this.lKtoNr1.Name = "lKtoNr1";
			this.lKtoNr1.Padding = new System.Drawing.Size(2, 0);
			this.lKtoNr1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lKtoNr1.Size = new System.Drawing.Size(38, 14);
			this.lKtoNr1.TabIndex = 74;
			this.lKtoNr1.Text = "KtoNr";
			this.lKtoNr1.Visible = false;

            Appearance appearance8 = new Appearance();
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.Black;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Center";
            this.CbOffsetAccountOnLines.Appearance = appearance8;

            Appearance appearance9 = new Appearance();
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbOffsetAccountOnLines.DisplayLayout.Appearance = appearance9;
			this.CbOffsetAccountOnLines.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.CbOffsetAccountOnLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            Appearance appearance10 = new Appearance();
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAccountOnLines.DisplayLayout.GroupByBox.Appearance = appearance10;

            Appearance appearance11 = new Appearance();
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAccountOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
			this.CbOffsetAccountOnLines.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            Appearance appearance12 = new Appearance();
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAccountOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
			this.CbOffsetAccountOnLines.DisplayLayout.MaxColScrollRegions = 1;
			this.CbOffsetAccountOnLines.DisplayLayout.MaxRowScrollRegions = 1;

            Appearance appearance13 = new Appearance();
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance13;

            Appearance appearance15 = new Appearance();
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance15;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

            Appearance appearance16 = new Appearance();
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.CardAreaAppearance = appearance16;

            Appearance appearance17 = new Appearance();
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = TextTrimming.EllipsisCharacter;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.CellAppearance = appearance17;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.CellPadding = 0;

            Appearance appearance18 = new Appearance();
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientAlignment = GradientAlignment.Element;
            appearance18.BackGradientStyle = GradientStyle.Horizontal;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance18;

            Appearance appearance19 = new Appearance();
            appearance19.TextHAlignAsString = "Left";
            this.CbOffsetAccountOnLines.DisplayLayout.Override.HeaderAppearance = appearance19;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

            Appearance appearance20 = new Appearance();
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.RowAppearance = appearance20;
			this.CbOffsetAccountOnLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            Appearance appearance21 = new Appearance();
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbOffsetAccountOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
			this.CbOffsetAccountOnLines.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.CbOffsetAccountOnLines.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.CbOffsetAccountOnLines.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.CbOffsetAccountOnLines.Location = new System.Drawing.Point(853, 157);
			this.CbOffsetAccountOnLines.Name = "CbOffsetAccountOnLines";
			this.CbOffsetAccountOnLines.Size = new System.Drawing.Size(21, 22);
			this.CbOffsetAccountOnLines.TabIndex = 5030;
			this.CbOffsetAccountOnLines.Visible = false;
			this.CbOffsetAccountOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbOffsetAccountOnLines_InitializeLayout);

            Appearance appearance22 = new Appearance();
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.Black;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            appearance22.TextHAlignAsString = "Center";
            this.CbAccountOnLines.Appearance = appearance22;

            Appearance appearance23 = new Appearance();
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbAccountOnLines.DisplayLayout.Appearance = appearance23;
			this.CbAccountOnLines.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.CbAccountOnLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            Appearance appearance24 = new Appearance();
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAccountOnLines.DisplayLayout.GroupByBox.Appearance = appearance24;

            Appearance appearance25 = new Appearance();
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAccountOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
			this.CbAccountOnLines.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            Appearance appearance26 = new Appearance();
            appearance26.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance26.BackColor2 = System.Drawing.SystemColors.Control;
            appearance26.BackGradientStyle = GradientStyle.Horizontal;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAccountOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance26;
			this.CbAccountOnLines.DisplayLayout.MaxColScrollRegions = 1;
			this.CbAccountOnLines.DisplayLayout.MaxRowScrollRegions = 1;

            Appearance appearance27 = new Appearance();
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbAccountOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance27;

            Appearance appearance28 = new Appearance();
            appearance28.BackColor = System.Drawing.SystemColors.Highlight;
            appearance28.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbAccountOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance28;
			this.CbAccountOnLines.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.CbAccountOnLines.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

            Appearance appearance29 = new Appearance();
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.CbAccountOnLines.DisplayLayout.Override.CardAreaAppearance = appearance29;

            Appearance appearance30 = new Appearance();
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = TextTrimming.EllipsisCharacter;
            this.CbAccountOnLines.DisplayLayout.Override.CellAppearance = appearance30;
			this.CbAccountOnLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.CbAccountOnLines.DisplayLayout.Override.CellPadding = 0;

            Appearance appearance31 = new Appearance();
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = GradientAlignment.Element;
            appearance31.BackGradientStyle = GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAccountOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance31;

            Appearance appearance32 = new Appearance();
            appearance32.TextHAlignAsString = "Left";
            this.CbAccountOnLines.DisplayLayout.Override.HeaderAppearance = appearance32;
			this.CbAccountOnLines.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.CbAccountOnLines.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

            Appearance appearance33 = new Appearance();
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.CbAccountOnLines.DisplayLayout.Override.RowAppearance = appearance33;
			this.CbAccountOnLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            Appearance appearance34 = new Appearance();
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbAccountOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
			this.CbAccountOnLines.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.CbAccountOnLines.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.CbAccountOnLines.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.CbAccountOnLines.Location = new System.Drawing.Point(831, 157);
			this.CbAccountOnLines.Name = "CbAccountOnLines";
			this.CbAccountOnLines.Size = new System.Drawing.Size(21, 22);
			this.CbAccountOnLines.TabIndex = 5029;
			this.CbAccountOnLines.Visible = false;
			this.CbAccountOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAccountOnLines_InitializeLayout);

            Appearance appearance35 = new Appearance();
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_tax_code.DisplayLayout.Appearance = appearance35;
			this.cb_tax_code.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.cb_tax_code.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            Appearance appearance36 = new Appearance();
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.GroupByBox.Appearance = appearance36;

            Appearance appearance37 = new Appearance();
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_tax_code.DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
			this.cb_tax_code.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            Appearance appearance38 = new Appearance();
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_tax_code.DisplayLayout.GroupByBox.PromptAppearance = appearance38;
			this.cb_tax_code.DisplayLayout.MaxColScrollRegions = 1;
			this.cb_tax_code.DisplayLayout.MaxRowScrollRegions = 1;

            Appearance appearance39 = new Appearance();
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_tax_code.DisplayLayout.Override.ActiveCellAppearance = appearance39;

            Appearance appearance40 = new Appearance();
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_tax_code.DisplayLayout.Override.ActiveRowAppearance = appearance40;
			this.cb_tax_code.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.cb_tax_code.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

            Appearance appearance41 = new Appearance();
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.Override.CardAreaAppearance = appearance41;

            Appearance appearance42 = new Appearance();
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cb_tax_code.DisplayLayout.Override.CellAppearance = appearance42;
			this.cb_tax_code.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.cb_tax_code.DisplayLayout.Override.CellPadding = 0;

            Appearance appearance43 = new Appearance();
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = GradientAlignment.Element;
            appearance43.BackGradientStyle = GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_tax_code.DisplayLayout.Override.GroupByRowAppearance = appearance43;

            Appearance appearance44 = new Appearance();
            appearance44.TextHAlignAsString = "Left";
            this.cb_tax_code.DisplayLayout.Override.HeaderAppearance = appearance44;
			this.cb_tax_code.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.cb_tax_code.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

            Appearance appearance45 = new Appearance();
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            this.cb_tax_code.DisplayLayout.Override.RowAppearance = appearance45;
			this.cb_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            Appearance appearance46 = new Appearance();
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_tax_code.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
			this.cb_tax_code.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.cb_tax_code.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.cb_tax_code.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.cb_tax_code.DropDownStyle = UltraComboStyle.DropDownList;
			this.cb_tax_code.LimitToList = true;
			this.cb_tax_code.Location = new System.Drawing.Point(929, 157);
			this.cb_tax_code.Name = "cb_tax_code";
			this.cb_tax_code.Size = new System.Drawing.Size(20, 22);
			this.cb_tax_code.TabIndex = 679;
			this.cb_tax_code.Visible = false;
			this.cb_tax_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_tax_code_InitializeLayout);

            Appearance appearance47 = new Appearance();
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValutaGrid.DisplayLayout.Appearance = appearance47;
			this.cbValutaGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.cbValutaGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            Appearance appearance48 = new Appearance();
            appearance48.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientStyle = GradientStyle.Vertical;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.GroupByBox.Appearance = appearance48;

            Appearance appearance49 = new Appearance();
            appearance49.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValutaGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance49;
			this.cbValutaGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            Appearance appearance50 = new Appearance();
            appearance50.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = GradientStyle.Horizontal;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValutaGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance50;
			this.cbValutaGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.cbValutaGrid.DisplayLayout.MaxRowScrollRegions = 1;

            Appearance appearance51 = new Appearance();
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValutaGrid.DisplayLayout.Override.ActiveCellAppearance = appearance51;

            Appearance appearance52 = new Appearance();
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValutaGrid.DisplayLayout.Override.ActiveRowAppearance = appearance52;
			this.cbValutaGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.cbValutaGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

            Appearance appearance53 = new Appearance();
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.Override.CardAreaAppearance = appearance53;

            Appearance appearance54 = new Appearance();
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbValutaGrid.DisplayLayout.Override.CellAppearance = appearance54;
			this.cbValutaGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.cbValutaGrid.DisplayLayout.Override.CellPadding = 0;

            Appearance appearance55 = new Appearance();
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = GradientAlignment.Element;
            appearance55.BackGradientStyle = GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValutaGrid.DisplayLayout.Override.GroupByRowAppearance = appearance55;

            Appearance appearance56 = new Appearance();
            appearance56.TextHAlignAsString = "Left";
            this.cbValutaGrid.DisplayLayout.Override.HeaderAppearance = appearance56;
			this.cbValutaGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.cbValutaGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

            Appearance appearance57 = new Appearance();
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.cbValutaGrid.DisplayLayout.Override.RowAppearance = appearance57;
			this.cbValutaGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            Appearance appearance58 = new Appearance();
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValutaGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
			this.cbValutaGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.cbValutaGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.cbValutaGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.cbValutaGrid.LimitToList = true;
			this.cbValutaGrid.Location = new System.Drawing.Point(971, 157);
			this.cbValutaGrid.Name = "cbValutaGrid";
			this.cbValutaGrid.Size = new System.Drawing.Size(20, 22);
			this.cbValutaGrid.TabIndex = 104;
			this.cbValutaGrid.Text = "cbValutaGrid";
			this.cbValutaGrid.Visible = false;
			this.cbValutaGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValutaGrid_InitializeLayout);

			this.ultraButton3.Location = new System.Drawing.Point(1094, 157);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(50, 23);
			this.ultraButton3.TabIndex = 103;
			this.ultraButton3.Text = "Poster";
			this.ultraButton3.Visible = false;

			this.ultraButton2.Location = new System.Drawing.Point(1052, 157);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(44, 23);
			this.ultraButton2.TabIndex = 102;
			this.ultraButton2.Text = "Reset";
			this.ultraButton2.Visible = false;
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);

			this.ultraButton1.Location = new System.Drawing.Point(874, 157);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(36, 23);
			this.ultraButton1.TabIndex = 101;
			this.ultraButton1.Text = "Save";
			this.ultraButton1.Visible = false;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);

            Appearance appearance59 = new Appearance();
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_employee.DisplayLayout.Appearance = appearance59;
			this.cb_employee.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.cb_employee.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            Appearance appearance60 = new Appearance();
            appearance60.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance60.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance60.BackGradientStyle = GradientStyle.Vertical;
            appearance60.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.GroupByBox.Appearance = appearance60;

            Appearance appearance61 = new Appearance();
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employee.DisplayLayout.GroupByBox.BandLabelAppearance = appearance61;
			this.cb_employee.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;

            Appearance appearance62 = new Appearance();
            appearance62.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance62.BackColor2 = System.Drawing.SystemColors.Control;
            appearance62.BackGradientStyle = GradientStyle.Horizontal;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_employee.DisplayLayout.GroupByBox.PromptAppearance = appearance62;
			this.cb_employee.DisplayLayout.MaxColScrollRegions = 1;
			this.cb_employee.DisplayLayout.MaxRowScrollRegions = 1;

            Appearance appearance63 = new Appearance();
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_employee.DisplayLayout.Override.ActiveCellAppearance = appearance63;

            Appearance appearance64 = new Appearance();
            appearance64.BackColor = System.Drawing.SystemColors.Highlight;
            appearance64.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_employee.DisplayLayout.Override.ActiveRowAppearance = appearance64;
			this.cb_employee.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.cb_employee.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

            Appearance appearance65 = new Appearance();
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.Override.CardAreaAppearance = appearance65;

            Appearance appearance66 = new Appearance();
            appearance66.BorderColor = System.Drawing.Color.Silver;
            appearance66.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cb_employee.DisplayLayout.Override.CellAppearance = appearance66;
			this.cb_employee.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.cb_employee.DisplayLayout.Override.CellPadding = 0;

            Appearance appearance67 = new Appearance();
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientAlignment = GradientAlignment.Element;
            appearance67.BackGradientStyle = GradientStyle.Horizontal;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_employee.DisplayLayout.Override.GroupByRowAppearance = appearance67;

            Appearance appearance68 = new Appearance();
            appearance68.TextHAlignAsString = "Left";
            this.cb_employee.DisplayLayout.Override.HeaderAppearance = appearance68;
			this.cb_employee.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.cb_employee.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

            Appearance appearance69 = new Appearance();
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            this.cb_employee.DisplayLayout.Override.RowAppearance = appearance69;
			this.cb_employee.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
		}
	}
}
