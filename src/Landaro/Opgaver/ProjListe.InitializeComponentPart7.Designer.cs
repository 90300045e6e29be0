#pragma warning disable 1591

namespace Landaro.Opgaver
{
    public partial class ProjListe : System.Windows.Forms.Form
    {
        void InitializeComponentPart7()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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


            this.cb_proj_planlagt_start1.BackColor = System.Drawing.Color.White;
            this.cb_proj_planlagt_start1.Location = new System.Drawing.Point(310, 43);
            this.cb_proj_planlagt_start1.Name = "cb_proj_planlagt_start1";
            this.cb_proj_planlagt_start1.NonAutoSizeHeight = 21;
            this.cb_proj_planlagt_start1.ReadOnly = true;
            this.cb_proj_planlagt_start1.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.cb_proj_planlagt_start1.Size = new System.Drawing.Size(106, 21);
            this.cb_proj_planlagt_start1.TabIndex = 625;
            this.cb_proj_planlagt_start1.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(240, 48);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(68, 13);
            this.label51.TabIndex = 635;
            this.label51.Text = "Planlagt start";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(38, 74);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(50, 13);
            this.label52.TabIndex = 634;
            this.label52.Text = "Ansvarlig";
            // 
            // cb_proj_responsible1
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Center";
            this.cb_proj_responsible1.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_proj_responsible1.DisplayLayout.Appearance = appearance4;
            this.cb_proj_responsible1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_proj_responsible1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_responsible1.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_responsible1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.cb_proj_responsible1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_proj_responsible1.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.cb_proj_responsible1.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_proj_responsible1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_proj_responsible1.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_proj_responsible1.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.cb_proj_responsible1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_proj_responsible1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            this.cb_proj_responsible1.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_proj_responsible1.DisplayLayout.Override.CellAppearance = appearance29;
            this.cb_proj_responsible1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_proj_responsible1.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_proj_responsible1.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            appearance31.TextHAlignAsString = "Left";
            this.cb_proj_responsible1.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.cb_proj_responsible1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_proj_responsible1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.cb_proj_responsible1.DisplayLayout.Override.RowAppearance = appearance32;
            this.cb_proj_responsible1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_proj_responsible1.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.cb_proj_responsible1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_proj_responsible1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_proj_responsible1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_proj_responsible1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_proj_responsible1.Location = new System.Drawing.Point(95, 71);
            this.cb_proj_responsible1.Name = "cb_proj_responsible1";
            this.cb_proj_responsible1.ReadOnly = true;
            this.cb_proj_responsible1.Size = new System.Drawing.Size(139, 22);
            this.cb_proj_responsible1.TabIndex = 623;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(812, 28);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 13);
            this.label54.TabIndex = 633;
            this.label54.Text = "Intern tekst";
            // 
            // tb_proj_oprettet_af1
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            appearance34.TextHAlignAsString = "Center";
            this.tb_proj_oprettet_af1.Appearance = appearance34;
            this.tb_proj_oprettet_af1.BackColor = System.Drawing.Color.White;
            this.tb_proj_oprettet_af1.Enabled = false;
            this.tb_proj_oprettet_af1.Location = new System.Drawing.Point(310, 96);
            this.tb_proj_oprettet_af1.Name = "tb_proj_oprettet_af1";
            this.tb_proj_oprettet_af1.ReadOnly = true;
            this.tb_proj_oprettet_af1.Size = new System.Drawing.Size(106, 21);
            this.tb_proj_oprettet_af1.TabIndex = 627;
            // 
            // cb_proj_oprettet_dato1
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.ForeColorDisabled = System.Drawing.Color.Black;
            appearance35.TextHAlignAsString = "Center";
            this.cb_proj_oprettet_dato1.Appearance = appearance35;
            this.cb_proj_oprettet_dato1.BackColor = System.Drawing.Color.White;
            this.cb_proj_oprettet_dato1.Location = new System.Drawing.Point(310, 123);
            this.cb_proj_oprettet_dato1.Name = "cb_proj_oprettet_dato1";
            this.cb_proj_oprettet_dato1.NonAutoSizeHeight = 21;
            this.cb_proj_oprettet_dato1.ReadOnly = true;
            this.cb_proj_oprettet_dato1.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.cb_proj_oprettet_dato1.Size = new System.Drawing.Size(106, 21);
            this.cb_proj_oprettet_dato1.TabIndex = 624;
            this.cb_proj_oprettet_dato1.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(240, 126);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(69, 13);
            this.label55.TabIndex = 632;
            this.label55.Text = "Oprettet dato";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(240, 101);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(57, 13);
            this.label62.TabIndex = 631;
            this.label62.Text = "Oprettet af";
            // 
            // cb_proj_status1
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance36.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance36.TextHAlignAsString = "Center";
            this.cb_proj_status1.Appearance = appearance36;
            this.cb_proj_status1.BackColor = System.Drawing.Color.White;
            this.cb_proj_status1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cb_proj_status1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_proj_status1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Ingen type";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Tilbud";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Ordre";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Arbejdsordre";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Faktura";
            valueListItem6.DataValue = ((short)(5));
            valueListItem6.DisplayText = "Kreditnota";
            this.cb_proj_status1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cb_proj_status1.LimitToList = true;
            this.cb_proj_status1.Location = new System.Drawing.Point(95, 44);
            this.cb_proj_status1.Name = "cb_proj_status1";
            this.cb_proj_status1.ReadOnly = true;
            this.cb_proj_status1.Size = new System.Drawing.Size(139, 21);
            this.cb_proj_status1.SyncWithCurrencyManager = true;
            this.cb_proj_status1.TabIndex = 622;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(38, 48);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(37, 13);
            this.label77.TabIndex = 630;
            this.label77.Text = "Status";
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.Controls.Add(this.ultraTabSharedControlsPage6);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl2.Location = new System.Drawing.Point(422, 22);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage6;
            this.ultraTabControl2.Size = new System.Drawing.Size(381, 122);
            this.ultraTabControl2.TabIndex = 621;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Beskrivelse";
            ultraTab2.TabPage = this.ultraTabPageControl8;
            ultraTab2.Text = "Løsning";
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl2.TabStop = false;
            this.ultraTabSharedControlsPage6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage6.Name = "ultraTabSharedControlsPage6";
            this.ultraTabSharedControlsPage6.Size = new System.Drawing.Size(377, 96);
            this.TabPage_proj_lines.Controls.Add(this.grid_proj_lines);
            this.TabPage_proj_lines.Controls.Add(this.Splitter_proj);
            this.TabPage_proj_lines.Controls.Add(this.pLinjer);
            this.TabPage_proj_lines.Controls.Add(this.pBund);
            this.TabPage_proj_lines.Controls.Add(this.tab_control_HVD);
            this.TabPage_proj_lines.Enabled = false;
            this.TabPage_proj_lines.Location = new System.Drawing.Point(1, 23);
            this.TabPage_proj_lines.Name = "TabPage_proj_lines";
            this.TabPage_proj_lines.Size = new System.Drawing.Size(1205, 611);

            // 
            // grid_proj_lines
            // 
            this.grid_proj_lines.AllowDrop = true;
            this.grid_proj_lines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_proj_lines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_lines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_lines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_proj_lines.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_proj_lines.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_proj_lines.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_proj_lines.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grid_proj_lines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_lines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_proj_lines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_proj_lines.DisplayLayout.Override.CellPadding = 0;
            this.grid_proj_lines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_proj_lines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_proj_lines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grid_proj_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_proj_lines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_proj_lines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_proj_lines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_proj_lines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_proj_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_proj_lines.Enabled = false;
            this.grid_proj_lines.Location = new System.Drawing.Point(0, 224);
            this.grid_proj_lines.Name = "grid_proj_lines";
            this.grid_proj_lines.Size = new System.Drawing.Size(1205, 276);
            this.grid_proj_lines.TabIndex = 567;
            this.grid_proj_lines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_proj_lines_AfterCellUpdate);
            this.grid_proj_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_proj_lines_InitializeLayout);
            this.grid_proj_lines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_proj_lines_InitializeRow);
            this.grid_proj_lines.AfterRowActivate += new System.EventHandler(this.grid_proj_lines_AfterRowActivate);
            this.grid_proj_lines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_proj_lines_AfterRowUpdate);
            this.grid_proj_lines.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grid_proj_lines_BeforeRowUpdate);
            this.grid_proj_lines.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_proj_lines_AfterCellCancelUpdate);
            this.grid_proj_lines.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_proj_lines_CellChange);
            this.grid_proj_lines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_proj_lines_ClickCellButton);
            this.grid_proj_lines.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grid_proj_lines_AfterSelectChange);
            this.grid_proj_lines.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grid_proj_lines_BeforeCellDeactivate);
            this.grid_proj_lines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_proj_lines_SelectionDrag);
            this.grid_proj_lines.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grid_proj_lines_BeforeCellUpdate);
            this.grid_proj_lines.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grid_proj_lines_ClickCell);
            this.grid_proj_lines.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_proj_lines_DragDrop);
            this.grid_proj_lines.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_proj_lines_DragOver);
            this.grid_proj_lines.DoubleClick += new System.EventHandler(this.grid_proj_lines_DoubleClick);
            this.grid_proj_lines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_proj_lines_KeyDown);
            this.grid_proj_lines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_proj_lines_MouseClick);
            // 
            // Splitter_proj
            // 
            this.Splitter_proj.BackColor = System.Drawing.Color.White;
            this.Splitter_proj.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Splitter_proj.Location = new System.Drawing.Point(0, 500);
            this.Splitter_proj.Name = "Splitter_proj";
            this.Splitter_proj.RestoreExtent = 44;
            this.Splitter_proj.Size = new System.Drawing.Size(1205, 7);
            this.Splitter_proj.TabIndex = 569;
            // 
            // pLinjer
            // 
            this.pLinjer.BackColor = System.Drawing.Color.White;
            this.pLinjer.Controls.Add(this.tbLinjeKostPris);
            this.pLinjer.Controls.Add(this.label32);
            this.pLinjer.Controls.Add(this.tbLinjeRabatBelob);
            this.pLinjer.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            this.pLinjer.Controls.Add(this.label26);
            this.pLinjer.Controls.Add(this.tbLinjeMomsBelob);
            this.pLinjer.Controls.Add(this.label27);
            this.pLinjer.Controls.Add(this.tbLinjeMomsProcent);
            this.pLinjer.Controls.Add(this.label28);
            this.pLinjer.Controls.Add(this.tbLinjeMomsPligtigBelob);
            this.pLinjer.Controls.Add(this.label29);
            this.pLinjer.Controls.Add(this.ultraTextEditor6);
            this.pLinjer.Controls.Add(this.label30);
            this.pLinjer.Controls.Add(this.label40);
            this.pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer.Location = new System.Drawing.Point(0, 507);
            this.pLinjer.Name = "pLinjer";
            this.pLinjer.Size = new System.Drawing.Size(1205, 44);
            this.pLinjer.TabIndex = 568;
            this.pLinjer.Visible = false;
            // 
            // tbLinjeKostPris
            // 
            appearance38.BackColorDisabled = System.Drawing.Color.White;
            appearance38.FontData.BoldAsString = "False";
            appearance38.FontData.ItalicAsString = "True";
            appearance38.ForeColorDisabled = System.Drawing.Color.Black;
            appearance38.TextHAlignAsString = "Right";
            appearance38.TextVAlignAsString = "Middle";
            appearance38.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeKostPris.Appearance = appearance38;
            this.tbLinjeKostPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeKostPris.Enabled = false;
            this.tbLinjeKostPris.Location = new System.Drawing.Point(15, 21);
            this.tbLinjeKostPris.Name = "tbLinjeKostPris";
            this.tbLinjeKostPris.Size = new System.Drawing.Size(93, 17);
            this.tbLinjeKostPris.TabIndex = 65;
            this.tbLinjeKostPris.TabStop = false;
            this.tbLinjeKostPris.Text = "0.00";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(13, 5);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 64;
            this.label32.Text = "Kostpris linje";
            // 
            // tbLinjeRabatBelob
            // 
            appearance39.BackColorDisabled = System.Drawing.Color.White;
            appearance39.FontData.BoldAsString = "False";
            appearance39.FontData.ItalicAsString = "True";
            appearance39.ForeColorDisabled = System.Drawing.Color.Black;
            appearance39.TextHAlignAsString = "Right";
            appearance39.TextVAlignAsString = "Middle";
            appearance39.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance39;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(147, 21);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(110, 17);
            this.tbLinjeRabatBelob.TabIndex = 58;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            appearance40.BackColorDisabled = System.Drawing.Color.White;
            appearance40.FontData.BoldAsString = "False";
            appearance40.FontData.ItalicAsString = "True";
            appearance40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance40.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance40.TextHAlignAsString = "Right";
            appearance40.TextVAlignAsString = "Middle";
            appearance40.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance40;
            this.tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(787, 23);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(141, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 63;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(144, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(83, 13);
            this.label26.TabIndex = 52;
            this.label26.Text = "Rabatbeløb linje";
            // 
            // tbLinjeMomsBelob
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.FontData.BoldAsString = "False";
            appearance37.FontData.ItalicAsString = "True";
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            appearance37.TextHAlignAsString = "Right";
            appearance37.TextVAlignAsString = "Middle";
            appearance37.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance37;
            this.tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(622, 23);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeMomsBelob.TabIndex = 62;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(388, 7);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 13);
            this.label27.TabIndex = 53;
            this.label27.Text = "Momspligtig beløb linje";
            // 
            // tbLinjeMomsProcent
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.BackColorDisabled = System.Drawing.Color.White;
            appearance41.FontData.BoldAsString = "False";
            appearance41.FontData.ItalicAsString = "True";
            appearance41.ForeColorDisabled = System.Drawing.Color.Black;
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            appearance41.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance41;
            this.tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(538, 23);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(78, 17);
            this.tbLinjeMomsProcent.TabIndex = 61;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(535, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 13);
            this.label28.TabIndex = 54;
            this.label28.Text = "Moms % linje";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.BackColorDisabled = System.Drawing.Color.White;
            appearance42.FontData.BoldAsString = "False";
            appearance42.FontData.ItalicAsString = "True";
            appearance42.ForeColorDisabled = System.Drawing.Color.Black;
            appearance42.TextHAlignAsString = "Right";
            appearance42.TextVAlignAsString = "Middle";
            appearance42.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance42;
            this.tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsPligtigBelob.Enabled = false;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(391, 23);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(141, 17);
            this.tbLinjeMomsPligtigBelob.TabIndex = 60;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(619, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(82, 13);
            this.label29.TabIndex = 55;
            this.label29.Text = "Momsbeløb linje";
            // 
            // ultraTextEditor6
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColorDisabled = System.Drawing.Color.White;
            appearance43.FontData.BoldAsString = "False";
            appearance43.FontData.ItalicAsString = "True";
            appearance43.ForeColorDisabled = System.Drawing.Color.Black;
            appearance43.TextHAlignAsString = "Right";
            appearance43.TextVAlignAsString = "Middle";
            appearance43.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTextEditor6.Appearance = appearance43;
            this.ultraTextEditor6.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor6.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditor6.Enabled = false;
            this.ultraTextEditor6.Location = new System.Drawing.Point(263, 23);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(105, 17);
            this.ultraTextEditor6.TabIndex = 59;
            this.ultraTextEditor6.TabStop = false;
            this.ultraTextEditor6.Text = "0.00";
            this.ultraTextEditor6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTextEditor6.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTextEditor6.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(784, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(130, 13);
            this.label30.TabIndex = 56;
            this.label30.Text = "Totalbeløb linje inkl. moms";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(260, 7);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(76, 13);
            this.label40.TabIndex = 57;
            this.label40.Text = "Gebyr u/moms";
            this.label40.Visible = false;
            // 
            // pBund
            // 
            this.pBund.Controls.Add(this.gb_proj_Totaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBund.Location = new System.Drawing.Point(0, 551);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1205, 60);
            this.pBund.TabIndex = 566;
            // 
            // gb_proj_Totaler
            // 
            appearance50.BackColor = System.Drawing.Color.LightGray;
            appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_Totaler.Appearance = appearance50;
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_Subtotal);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_Total);
            this.gb_proj_Totaler.Controls.Add(this.label7);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_Moms);
            this.gb_proj_Totaler.Controls.Add(this.label12);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_MomsPct);
            this.gb_proj_Totaler.Controls.Add(this.label14);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_Momspligtigt);
            this.gb_proj_Totaler.Controls.Add(this.label15);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_Fragt);
            this.gb_proj_Totaler.Controls.Add(this.label17);
            this.gb_proj_Totaler.Controls.Add(this.tb_proj_BundRabatPct);
            this.gb_proj_Totaler.Controls.Add(this.label36);
            this.gb_proj_Totaler.Controls.Add(this.label37);
            this.gb_proj_Totaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance51.FontData.SizeInPoints = 10F;
            appearance51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_Totaler.HeaderAppearance = appearance51;
            this.gb_proj_Totaler.Location = new System.Drawing.Point(0, 0);
            this.gb_proj_Totaler.Name = "gb_proj_Totaler";
            this.gb_proj_Totaler.Size = new System.Drawing.Size(1205, 60);
            this.gb_proj_Totaler.TabIndex = 566;
            this.gb_proj_Totaler.Text = "Totaler";
            // 
            // tb_proj_Subtotal
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            appearance44.FontData.BoldAsString = "False";
            appearance44.ForeColorDisabled = System.Drawing.Color.Black;
            appearance44.TextHAlignAsString = "Right";
            this.tb_proj_Subtotal.Appearance = appearance44;
            this.tb_proj_Subtotal.BackColor = System.Drawing.Color.White;
            this.tb_proj_Subtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Subtotal.Enabled = false;
            this.tb_proj_Subtotal.Location = new System.Drawing.Point(15, 35);
            this.tb_proj_Subtotal.Name = "tb_proj_Subtotal";
            this.tb_proj_Subtotal.Size = new System.Drawing.Size(128, 19);
            this.tb_proj_Subtotal.TabIndex = 15;
            this.tb_proj_Subtotal.TabStop = false;
            this.tb_proj_Subtotal.Text = "0.00";
            // 
            // tb_proj_Total
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.BackColorDisabled = System.Drawing.Color.White;
            appearance45.FontData.BoldAsString = "True";
            appearance45.ForeColorDisabled = System.Drawing.Color.Black;
            appearance45.TextHAlignAsString = "Right";
            this.tb_proj_Total.Appearance = appearance45;
            this.tb_proj_Total.BackColor = System.Drawing.Color.White;
            this.tb_proj_Total.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Total.Enabled = false;
            this.tb_proj_Total.Location = new System.Drawing.Point(787, 35);
            this.tb_proj_Total.Name = "tb_proj_Total";
            this.tb_proj_Total.Size = new System.Drawing.Size(141, 19);
            this.tb_proj_Total.TabIndex = 21;
            this.tb_proj_Total.TabStop = false;
            this.tb_proj_Total.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(12, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Nettobeløb";
            // 
            // tb_proj_Moms
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.BackColorDisabled = System.Drawing.Color.White;
            appearance46.FontData.BoldAsString = "False";
            appearance46.ForeColorDisabled = System.Drawing.Color.Black;
            appearance46.TextHAlignAsString = "Right";
            this.tb_proj_Moms.Appearance = appearance46;
            this.tb_proj_Moms.BackColor = System.Drawing.Color.White;
            this.tb_proj_Moms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Moms.Enabled = false;
            this.tb_proj_Moms.Location = new System.Drawing.Point(622, 35);
            this.tb_proj_Moms.Name = "tb_proj_Moms";
            this.tb_proj_Moms.Size = new System.Drawing.Size(114, 19);
            this.tb_proj_Moms.TabIndex = 20;
            this.tb_proj_Moms.TabStop = false;
            this.tb_proj_Moms.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(388, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Momspligtig beløb";
            // 
            // tb_proj_MomsPct
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.BackColorDisabled = System.Drawing.Color.White;
            appearance47.FontData.BoldAsString = "False";
            appearance47.ForeColorDisabled = System.Drawing.Color.Black;
            appearance47.TextHAlignAsString = "Right";
            this.tb_proj_MomsPct.Appearance = appearance47;
            this.tb_proj_MomsPct.BackColor = System.Drawing.Color.White;
            this.tb_proj_MomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_MomsPct.Enabled = false;
            this.tb_proj_MomsPct.Location = new System.Drawing.Point(538, 35);
            this.tb_proj_MomsPct.Name = "tb_proj_MomsPct";
            this.tb_proj_MomsPct.Size = new System.Drawing.Size(78, 19);
            this.tb_proj_MomsPct.TabIndex = 19;
            this.tb_proj_MomsPct.TabStop = false;
            this.tb_proj_MomsPct.Text = "0.00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(535, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Moms %";
            // 
            // tb_proj_Momspligtigt
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            appearance48.BackColorDisabled = System.Drawing.Color.White;
            appearance48.FontData.BoldAsString = "False";
            appearance48.ForeColorDisabled = System.Drawing.Color.Black;
            appearance48.TextHAlignAsString = "Right";
            this.tb_proj_Momspligtigt.Appearance = appearance48;
            this.tb_proj_Momspligtigt.BackColor = System.Drawing.Color.White;
            this.tb_proj_Momspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Momspligtigt.Enabled = false;
            this.tb_proj_Momspligtigt.Location = new System.Drawing.Point(391, 35);
            this.tb_proj_Momspligtigt.Name = "tb_proj_Momspligtigt";
            this.tb_proj_Momspligtigt.Size = new System.Drawing.Size(141, 19);
            this.tb_proj_Momspligtigt.TabIndex = 18;
            this.tb_proj_Momspligtigt.TabStop = false;
            this.tb_proj_Momspligtigt.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(619, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Momsbeløb";
            // 
            // tb_proj_Fragt
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.BackColorDisabled = System.Drawing.Color.White;
            appearance49.FontData.BoldAsString = "False";
            appearance49.ForeColorDisabled = System.Drawing.Color.Black;
            appearance49.TextHAlignAsString = "Right";
            this.tb_proj_Fragt.Appearance = appearance49;
            this.tb_proj_Fragt.BackColor = System.Drawing.Color.White;
            this.tb_proj_Fragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Fragt.Enabled = false;
            this.tb_proj_Fragt.Location = new System.Drawing.Point(263, 35);
            this.tb_proj_Fragt.Name = "tb_proj_Fragt";
            this.tb_proj_Fragt.Size = new System.Drawing.Size(105, 19);
            this.tb_proj_Fragt.TabIndex = 17;
            this.tb_proj_Fragt.TabStop = false;
            this.tb_proj_Fragt.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
        }
    }
}

#pragma warning restore 1591
