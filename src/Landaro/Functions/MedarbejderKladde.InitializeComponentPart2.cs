/*
 * Sets layout, appearance and event handlers for entry fields, a grid with a context menu, nested
 * tabs and a read-only customer panel.
 */
namespace Landaro.Functions
{
    /// <summary>
    /// Summary description for MedarbejderKladde.
    /// </summary>
    public partial class MedarbejderKladde : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(153, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 13);
            this.label20.TabIndex = 114;
            this.label20.Text = "Varenummer (F5 søg)";
            // 
            // tbVareDato
            // 
            appearance80.BackColor = System.Drawing.Color.White;
            appearance80.BackColorDisabled = System.Drawing.Color.White;
            appearance80.ForeColor = System.Drawing.Color.Black;
            appearance80.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbVareDato.Appearance = appearance80;
            this.tbVareDato.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbVareDato.BackColor = System.Drawing.Color.White;
            this.tbVareDato.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbVareDato.Location = new System.Drawing.Point(30, 45);
            this.tbVareDato.MaskInput = "{date}";
            this.tbVareDato.Name = "tbVareDato";
            this.tbVareDato.NullText = "00-00-0000";
            this.tbVareDato.ReadOnly = true;
            this.tbVareDato.Size = new System.Drawing.Size(120, 21);
            this.tbVareDato.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Days = 1;
            this.tbVareDato.SpinIncrement = dateTimeIncrement1;
            this.tbVareDato.TabIndex = 1;
            this.tbVareDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // tbVareBeskrivelse
            // 
            appearance81.BackColor = System.Drawing.Color.White;
            appearance81.BackColorDisabled = System.Drawing.Color.White;
            appearance81.ForeColor = System.Drawing.Color.Black;
            appearance81.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbVareBeskrivelse.Appearance = appearance81;
            this.tbVareBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbVareBeskrivelse.Location = new System.Drawing.Point(298, 45);
            this.tbVareBeskrivelse.Name = "tbVareBeskrivelse";
            this.tbVareBeskrivelse.ReadOnly = true;
            this.tbVareBeskrivelse.Size = new System.Drawing.Size(334, 21);
            this.tbVareBeskrivelse.TabIndex = 3;
            this.tbVareBeskrivelse.TabStop = false;
            // 
            // tbAntal
            // 
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.BackColorDisabled = System.Drawing.Color.White;
            appearance82.ForeColor = System.Drawing.Color.Black;
            appearance82.ForeColorDisabled = System.Drawing.Color.Black;
            appearance82.TextHAlignAsString = "Center";
            this.tbAntal.Appearance = appearance82;
            this.tbAntal.BackColor = System.Drawing.Color.White;
            this.tbAntal.Location = new System.Drawing.Point(638, 45);
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.ReadOnly = true;
            this.tbAntal.Size = new System.Drawing.Size(66, 21);
            this.tbAntal.TabIndex = 4;
            this.tbAntal.Leave += new System.EventHandler(this.tbAntal_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 86;
            this.label25.Text = "Dato (Start)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(295, 29);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(61, 13);
            this.label26.TabIndex = 87;
            this.label26.Text = "Beskrivelse";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(635, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 13);
            this.label29.TabIndex = 90;
            this.label29.Text = "Antal";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridKladde);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1279, 422);
            // 
            // gridKladde
            // 
            this.gridKladde.ContextMenuStrip = this.Context_menu_lines;
            this.gridKladde.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridKladde.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKladde.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridKladde.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridKladde.DisplayLayout.GroupByBox.Hidden = true;
            this.gridKladde.DisplayLayout.MaxColScrollRegions = 1;
            this.gridKladde.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridKladde.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridKladde.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKladde.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridKladde.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridKladde.DisplayLayout.Override.CellPadding = 0;
            this.gridKladde.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridKladde.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridKladde.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridKladde.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridKladde.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridKladde.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridKladde.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridKladde.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKladde.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridKladde.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridKladde.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridKladde.DisplayLayout.UseFixedHeaders = true;
            this.gridKladde.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKladde.Location = new System.Drawing.Point(0, 0);
            this.gridKladde.Name = "gridKladde";
            this.gridKladde.Size = new System.Drawing.Size(1279, 422);
            this.gridKladde.TabIndex = 7;
            this.gridKladde.Text = "ultraGrid1";
            this.gridKladde.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKladde_InitializeLayout);
            this.gridKladde.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKladde_InitializeRow);
            this.gridKladde.AfterRowActivate += new System.EventHandler(this.gridKladde_AfterRowActivate);
            this.gridKladde.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridKladde_BeforeRowsDeleted);
            this.gridKladde.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridKladde_DoubleClickRow);
            this.gridKladde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKladde_KeyDown);
            this.gridKladde.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridKladde_MouseDown);
            this.gridKladde.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridKladde_MouseDown);
            // 
            // Context_menu_lines
            // 
            this.Context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item_book_line});
            this.Context_menu_lines.Name = "Context_menu_lines";
            this.Context_menu_lines.Size = new System.Drawing.Size(136, 26);
            // 
            // item_book_line
            // 
            this.item_book_line.Name = "item_book_line";
            this.item_book_line.Size = new System.Drawing.Size(135, 22);
            this.item_book_line.Text = "Bogfør linje";
            this.item_book_line.Click += new System.EventHandler(this.item_book_line_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tcLinjeInfoType);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1279, 422);
            // 
            // tcLinjeInfoType
            // 
            this.tcLinjeInfoType.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tcLinjeInfoType.Controls.Add(this.ultraTabSharedControlsPage4);
            this.tcLinjeInfoType.Controls.Add(this.ultraTabPageControl7);
            this.tcLinjeInfoType.Controls.Add(this.ultraTabPageControl8);
            this.tcLinjeInfoType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLinjeInfoType.Location = new System.Drawing.Point(0, 0);
            this.tcLinjeInfoType.Name = "tcLinjeInfoType";
            this.tcLinjeInfoType.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tcLinjeInfoType.Size = new System.Drawing.Size(1279, 422);
            this.tcLinjeInfoType.TabIndex = 566;
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Ressource";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Vare";
            this.tcLinjeInfoType.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(871, 491);
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(1275, 396);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbDebinfo);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1279, 422);
            // 
            // gbDebinfo
            // 
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            appearance84.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gbDebinfo.Appearance = appearance84;
            this.gbDebinfo.Controls.Add(this.gbTotaler);
            this.gbDebinfo.Controls.Add(this.tbFakBy);
            this.gbDebinfo.Controls.Add(this.tbFakPostNr);
            this.gbDebinfo.Controls.Add(this.tbFakAdr2);
            this.gbDebinfo.Controls.Add(this.tbFakAdr1);
            this.gbDebinfo.Controls.Add(this.tbFakAtt);
            this.gbDebinfo.Controls.Add(this.tbFakNavn);
            this.gbDebinfo.Controls.Add(this.cbLinjeFinans);
            this.gbDebinfo.Controls.Add(this.cbFakKundeNr);
            this.gbDebinfo.Controls.Add(this.label48);
            this.gbDebinfo.Controls.Add(this.label49);
            this.gbDebinfo.Controls.Add(this.label50);
            this.gbDebinfo.Controls.Add(this.label51);
            this.gbDebinfo.Controls.Add(this.label52);
            this.gbDebinfo.Controls.Add(this.label53);
            this.gbDebinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance85.FontData.SizeInPoints = 10F;
            appearance85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbDebinfo.HeaderAppearance = appearance85;
            this.gbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfo.Size = new System.Drawing.Size(1279, 422);
            this.gbDebinfo.TabIndex = 565;
            this.gbDebinfo.Text = "Kunde informationer";
            // 
            // gbTotaler
            // 
            appearance86.BackColor = System.Drawing.Color.LightGray;
            appearance86.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.Appearance = appearance86;
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label1);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label33);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label34);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label35);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label36);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label37);
            this.gbTotaler.Controls.Add(this.label38);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Bottom;
            appearance87.FontData.SizeInPoints = 10F;
            appearance87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.HeaderAppearance = appearance87;
            this.gbTotaler.Location = new System.Drawing.Point(3, 341);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1273, 78);
            this.gbTotaler.TabIndex = 567;
            this.gbTotaler.Text = "Totaler";
            this.gbTotaler.Visible = false;
            // 
            // tbSubtotal
            // 
            appearance88.BackColor = System.Drawing.Color.White;
            appearance88.BackColorDisabled = System.Drawing.Color.White;
            appearance88.FontData.BoldAsString = "False";
            appearance88.ForeColorDisabled = System.Drawing.Color.Black;
            appearance88.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance88;
            this.tbSubtotal.BackColor = System.Drawing.Color.White;
            this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotal.Enabled = false;
            this.tbSubtotal.Location = new System.Drawing.Point(15, 35);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.Size = new System.Drawing.Size(128, 19);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance89.BackColor = System.Drawing.Color.White;
            appearance89.BackColorDisabled = System.Drawing.Color.White;
            appearance89.FontData.BoldAsString = "True";
            appearance89.ForeColorDisabled = System.Drawing.Color.Black;
            appearance89.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance89;
            this.tbTotal.BackColor = System.Drawing.Color.White;
            this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotal.Enabled = false;
            this.tbTotal.Location = new System.Drawing.Point(759, 35);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(141, 19);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Nettobeløb";
            // 
            // tbMoms
            // 
            appearance90.BackColor = System.Drawing.Color.White;
            appearance90.BackColorDisabled = System.Drawing.Color.White;
            appearance90.FontData.BoldAsString = "False";
            appearance90.ForeColorDisabled = System.Drawing.Color.Black;
            appearance90.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance90;
            this.tbMoms.BackColor = System.Drawing.Color.White;
            this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMoms.Enabled = false;
            this.tbMoms.Location = new System.Drawing.Point(622, 35);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.Size = new System.Drawing.Size(114, 19);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label33.Location = new System.Drawing.Point(388, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 13);
            this.label33.TabIndex = 7;
            this.label33.Text = "Momspligtig beløb";
            // 
            // tbMomsPct
            // 
            appearance91.BackColor = System.Drawing.Color.White;
            appearance91.BackColorDisabled = System.Drawing.Color.White;
            appearance91.FontData.BoldAsString = "False";
            appearance91.ForeColorDisabled = System.Drawing.Color.Black;
            appearance91.TextHAlignAsString = "Right";
            this.tbMomsPct.Appearance = appearance91;
            this.tbMomsPct.BackColor = System.Drawing.Color.White;
            this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPct.Enabled = false;
            this.tbMomsPct.Location = new System.Drawing.Point(538, 35);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.Size = new System.Drawing.Size(78, 19);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label34.Location = new System.Drawing.Point(535, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 13);
            this.label34.TabIndex = 8;
            this.label34.Text = "Moms %";
            // 
            // tbMomspligtigt
            // 
            appearance92.BackColor = System.Drawing.Color.White;
            appearance92.BackColorDisabled = System.Drawing.Color.White;
            appearance92.FontData.BoldAsString = "False";
            appearance92.ForeColorDisabled = System.Drawing.Color.Black;
            appearance92.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance92;
            this.tbMomspligtigt.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigt.Enabled = false;
            this.tbMomspligtigt.Location = new System.Drawing.Point(391, 35);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.Size = new System.Drawing.Size(141, 19);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label35.Location = new System.Drawing.Point(619, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(61, 13);
            this.label35.TabIndex = 9;
            this.label35.Text = "Momsbeløb";
            // 
            // tbFragt
            // 
            appearance93.BackColor = System.Drawing.Color.White;
            appearance93.BackColorDisabled = System.Drawing.Color.White;
            appearance93.FontData.BoldAsString = "False";
            appearance93.ForeColorDisabled = System.Drawing.Color.Black;
            appearance93.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance93;
            this.tbFragt.BackColor = System.Drawing.Color.White;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbFragt.Enabled = false;
            this.tbFragt.Location = new System.Drawing.Point(263, 35);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.Size = new System.Drawing.Size(105, 19);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(756, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(57, 13);
            this.label36.TabIndex = 10;
            this.label36.Text = "Totalbeløb";
            // 
            // tbBundRabatPct
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            appearance94.BackColorDisabled = System.Drawing.Color.White;
            appearance94.FontData.BoldAsString = "False";
            appearance94.ForeColorDisabled = System.Drawing.Color.Black;
            appearance94.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Appearance = appearance94;
            this.tbBundRabatPct.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBundRabatPct.Location = new System.Drawing.Point(171, 35);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.Size = new System.Drawing.Size(86, 19);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(168, 19);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 13);
            this.label37.TabIndex = 12;
            this.label37.Text = "Slutrabat %";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label38.Location = new System.Drawing.Point(260, 19);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(76, 13);
            this.label38.TabIndex = 14;
            this.label38.Text = "Gebyr u/moms";
            // 
            // tbFakBy
            // 
            appearance95.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Appearance = appearance95;
            this.tbFakBy.BackColor = System.Drawing.Color.White;
            this.tbFakBy.Location = new System.Drawing.Point(145, 164);
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakBy.ReadOnly = true;
            this.tbFakBy.Size = new System.Drawing.Size(147, 21);
            this.tbFakBy.TabIndex = 71;
            // 
            // tbFakPostNr
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Appearance = appearance96;
            this.tbFakPostNr.BackColor = System.Drawing.Color.White;
            this.tbFakPostNr.Location = new System.Drawing.Point(72, 164);
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFakPostNr.ReadOnly = true;
            this.tbFakPostNr.Size = new System.Drawing.Size(67, 21);
            this.tbFakPostNr.TabIndex = 70;
            // 
            // tbFakAdr2
            // 
            appearance97.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Appearance = appearance97;
            this.tbFakAdr2.BackColor = System.Drawing.Color.White;
            this.tbFakAdr2.Location = new System.Drawing.Point(72, 137);
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAdr2.ReadOnly = true;
            this.tbFakAdr2.Size = new System.Drawing.Size(220, 21);
            this.tbFakAdr2.TabIndex = 69;
            // 
            // tbFakAdr1
            // 
            appearance98.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Appearance = appearance98;
            this.tbFakAdr1.BackColor = System.Drawing.Color.White;
            this.tbFakAdr1.Location = new System.Drawing.Point(72, 110);
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr1.ReadOnly = true;
            this.tbFakAdr1.Size = new System.Drawing.Size(220, 21);
            this.tbFakAdr1.TabIndex = 68;
            // 
            // tbFakAtt
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Appearance = appearance99;
            this.tbFakAtt.BackColor = System.Drawing.Color.White;
            this.tbFakAtt.Location = new System.Drawing.Point(72, 83);
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakAtt.ReadOnly = true;
            this.tbFakAtt.Size = new System.Drawing.Size(220, 21);
            this.tbFakAtt.TabIndex = 67;
            // 
            // tbFakNavn
            // 
            appearance100.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Appearance = appearance100;
            this.tbFakNavn.BackColor = System.Drawing.Color.White;
            this.tbFakNavn.Location = new System.Drawing.Point(72, 56);
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakNavn.ReadOnly = true;
            this.tbFakNavn.Size = new System.Drawing.Size(220, 21);
            this.tbFakNavn.TabIndex = 66;
            // 
            // cbLinjeFinans
            // 
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLinjeFinans.DisplayLayout.Appearance = appearance101;
            this.cbLinjeFinans.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLinjeFinans.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance102.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLinjeFinans.DisplayLayout.GroupByBox.Appearance = appearance102;
            appearance103.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLinjeFinans.DisplayLayout.GroupByBox.BandLabelAppearance = appearance103;
            this.cbLinjeFinans.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance104.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance104.BackColor2 = System.Drawing.SystemColors.Control;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLinjeFinans.DisplayLayout.GroupByBox.PromptAppearance = appearance104;
            this.cbLinjeFinans.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLinjeFinans.DisplayLayout.MaxRowScrollRegions = 1;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLinjeFinans.DisplayLayout.Override.ActiveCellAppearance = appearance105;
            appearance106.BackColor = System.Drawing.SystemColors.Highlight;
            appearance106.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLinjeFinans.DisplayLayout.Override.ActiveRowAppearance = appearance106;
            this.cbLinjeFinans.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLinjeFinans.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            this.cbLinjeFinans.DisplayLayout.Override.CardAreaAppearance = appearance107;
            appearance108.BorderColor = System.Drawing.Color.Silver;
            appearance108.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLinjeFinans.DisplayLayout.Override.CellAppearance = appearance108;
            this.cbLinjeFinans.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLinjeFinans.DisplayLayout.Override.CellPadding = 0;
            appearance109.BackColor = System.Drawing.SystemColors.Control;
            appearance109.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance109.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance109.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance109.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLinjeFinans.DisplayLayout.Override.GroupByRowAppearance = appearance109;
            appearance110.TextHAlignAsString = "Left";
            this.cbLinjeFinans.DisplayLayout.Override.HeaderAppearance = appearance110;
            this.cbLinjeFinans.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLinjeFinans.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            this.cbLinjeFinans.DisplayLayout.Override.RowAppearance = appearance111;
            this.cbLinjeFinans.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance112.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLinjeFinans.DisplayLayout.Override.TemplateAddRowAppearance = appearance112;
            this.cbLinjeFinans.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLinjeFinans.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLinjeFinans.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLinjeFinans.LimitToList = true;
            this.cbLinjeFinans.Location = new System.Drawing.Point(922, 137);
            this.cbLinjeFinans.Name = "cbLinjeFinans";
            this.cbLinjeFinans.Size = new System.Drawing.Size(19, 22);
            this.cbLinjeFinans.TabIndex = 65;
            this.cbLinjeFinans.Text = "cbFinansKonto";
            this.cbLinjeFinans.Visible = false;
            // 
            // cbFakKundeNr
            // 
            appearance113.BackColor = System.Drawing.Color.White;
            appearance113.BackColorDisabled = System.Drawing.Color.White;
            appearance113.ForeColor = System.Drawing.Color.Black;
            appearance113.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbFakKundeNr.Appearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFakKundeNr.DisplayLayout.Appearance = appearance114;
            this.cbFakKundeNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFakKundeNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance115.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance115.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance115.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.Appearance = appearance115;
            appearance116.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance116;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance117.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance117.BackColor2 = System.Drawing.SystemColors.Control;
            appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance117.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFakKundeNr.DisplayLayout.GroupByBox.PromptAppearance = appearance117;
            this.cbFakKundeNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFakKundeNr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            appearance118.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveCellAppearance = appearance118;
            appearance119.BackColor = System.Drawing.SystemColors.Highlight;
            appearance119.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFakKundeNr.DisplayLayout.Override.ActiveRowAppearance = appearance119;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFakKundeNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance120.BackColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.CardAreaAppearance = appearance120;
            appearance121.BorderColor = System.Drawing.Color.Silver;
            appearance121.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFakKundeNr.DisplayLayout.Override.CellAppearance = appearance121;
            this.cbFakKundeNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFakKundeNr.DisplayLayout.Override.CellPadding = 0;
            appearance122.BackColor = System.Drawing.SystemColors.Control;
            appearance122.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance122.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance122.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance122.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFakKundeNr.DisplayLayout.Override.GroupByRowAppearance = appearance122;
            appearance123.TextHAlignAsString = "Left";
            this.cbFakKundeNr.DisplayLayout.Override.HeaderAppearance = appearance123;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFakKundeNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance124.BackColor = System.Drawing.SystemColors.Window;
            appearance124.BorderColor = System.Drawing.Color.Silver;
            this.cbFakKundeNr.DisplayLayout.Override.RowAppearance = appearance124;
            this.cbFakKundeNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance125.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFakKundeNr.DisplayLayout.Override.TemplateAddRowAppearance = appearance125;
            this.cbFakKundeNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFakKundeNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFakKundeNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFakKundeNr.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.cbFakKundeNr.Location = new System.Drawing.Point(72, 28);
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbFakKundeNr.ReadOnly = true;
            this.cbFakKundeNr.Size = new System.Drawing.Size(169, 22);
            this.cbFakKundeNr.TabIndex = 38;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 168);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(56, 13);
            this.label48.TabIndex = 52;
            this.label48.Text = "Postnr./by";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 141);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(54, 13);
            this.label49.TabIndex = 51;
            this.label49.Text = "Adresse 2";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 114);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(54, 13);
            this.label50.TabIndex = 50;
            this.label50.Text = "Adresse 1";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(11, 87);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(23, 13);
            this.label51.TabIndex = 48;
            this.label51.Text = "Att.";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(11, 60);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(33, 13);
            this.label52.TabIndex = 47;
            this.label52.Text = "Navn";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(11, 33);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(50, 13);
            this.label53.TabIndex = 46;
            this.label53.Text = "Kundenr.";
            // 
            // lMedgaetTid
            // 
            appearance126.ForeColor = System.Drawing.Color.Maroon;
            appearance126.TextHAlignAsString = "Center";
            this.lMedgaetTid.Appearance = appearance126;
            this.lMedgaetTid.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMedgaetTid.Location = new System.Drawing.Point(649, 164);
            this.lMedgaetTid.Name = "lMedgaetTid";
            this.lMedgaetTid.Size = new System.Drawing.Size(233, 24);
            this.lMedgaetTid.TabIndex = 96;
            this.lMedgaetTid.Text = "Medgået tid: 00";
            this.lMedgaetTid.UseAppStyling = false;
            this.lMedgaetTid.Visible = false;
        }
    }
}
