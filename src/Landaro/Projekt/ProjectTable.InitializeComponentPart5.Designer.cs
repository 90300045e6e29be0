namespace Landaro.Projekt
{
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;
    partial class ProjectTable
    {
        private void InitializeComponentPart5()
        {
            Infragistics.Win.Appearance appearance297 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance298 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance299 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance300 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance301 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance302 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance303 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance304 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance305 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance306 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance307 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance308 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance309 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance310 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance311 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance312 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance313 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance314 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance315 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance316 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance317 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance318 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance319 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance320 = new Infragistics.Win.Appearance();

            // gbStatusFaktura
            this.gbStatusFaktura.Location = new System.Drawing.Point(0, 0);
            this.gbStatusFaktura.Name = "gbStatusFaktura";
            this.gbStatusFaktura.Size = new System.Drawing.Size(1310, 82);
            this.gbStatusFaktura.TabIndex = 566;
            this.gbStatusFaktura.Text = "Projekt ( faktura totaler )";

            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label11.Location = new System.Drawing.Point(717, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Dækningsgrad";

            // tbProjNowAmountTotalDG
            appearance297.BackColor = System.Drawing.Color.White;
            appearance297.BackColorDisabled = System.Drawing.Color.White;
            appearance297.FontData.BoldAsString = "False";
            appearance297.ForeColorDisabled = System.Drawing.Color.Black;
            appearance297.TextHAlignAsString = "Right";
            this.tbProjNowAmountTotalDG.Appearance = appearance297;
            this.tbProjNowAmountTotalDG.BackColor = System.Drawing.Color.White;
            this.tbProjNowAmountTotalDG.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjNowAmountTotalDG.Enabled = false;
            this.tbProjNowAmountTotalDG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjNowAmountTotalDG.Location = new System.Drawing.Point(720, 45);
            this.tbProjNowAmountTotalDG.Name = "tbProjNowAmountTotalDG";
            this.tbProjNowAmountTotalDG.Size = new System.Drawing.Size(128, 26);
            this.tbProjNowAmountTotalDG.TabIndex = 24;
            this.tbProjNowAmountTotalDG.TabStop = false;
            this.tbProjNowAmountTotalDG.Text = "0.00";

            // tbProjNowAmountTotalStatus
            appearance298.BackColor = System.Drawing.Color.White;
            appearance298.BackColorDisabled = System.Drawing.Color.White;
            appearance298.FontData.BoldAsString = "False";
            appearance298.ForeColorDisabled = System.Drawing.Color.Black;
            appearance298.TextHAlignAsString = "Right";
            this.tbProjNowAmountTotalStatus.Appearance = appearance298;
            this.tbProjNowAmountTotalStatus.BackColor = System.Drawing.Color.White;
            this.tbProjNowAmountTotalStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjNowAmountTotalStatus.Enabled = false;
            this.tbProjNowAmountTotalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjNowAmountTotalStatus.Location = new System.Drawing.Point(586, 45);
            this.tbProjNowAmountTotalStatus.Name = "tbProjNowAmountTotalStatus";
            this.tbProjNowAmountTotalStatus.Size = new System.Drawing.Size(128, 26);
            this.tbProjNowAmountTotalStatus.TabIndex = 23;
            this.tbProjNowAmountTotalStatus.TabStop = false;
            this.tbProjNowAmountTotalStatus.Text = "0.00";

            // label52
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label52.Location = new System.Drawing.Point(583, 29);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(85, 13);
            this.label52.TabIndex = 22;
            this.label52.Text = "Dækningsbidrag";

            // tbProjForbrugTotalStatus
            appearance299.BackColor = System.Drawing.Color.White;
            appearance299.BackColorDisabled = System.Drawing.Color.White;
            appearance299.FontData.BoldAsString = "False";
            appearance299.ForeColorDisabled = System.Drawing.Color.Black;
            appearance299.TextHAlignAsString = "Right";
            this.tbProjForbrugTotalStatus.Appearance = appearance299;
            this.tbProjForbrugTotalStatus.BackColor = System.Drawing.Color.White;
            this.tbProjForbrugTotalStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjForbrugTotalStatus.Enabled = false;
            this.tbProjForbrugTotalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjForbrugTotalStatus.Location = new System.Drawing.Point(452, 45);
            this.tbProjForbrugTotalStatus.Name = "tbProjForbrugTotalStatus";
            this.tbProjForbrugTotalStatus.Size = new System.Drawing.Size(128, 26);
            this.tbProjForbrugTotalStatus.TabIndex = 21;
            this.tbProjForbrugTotalStatus.TabStop = false;
            this.tbProjForbrugTotalStatus.Text = "0.00";

            // label51
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label51.Location = new System.Drawing.Point(449, 29);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(90, 13);
            this.label51.TabIndex = 20;
            this.label51.Text = "Realiseret forbrug";

            // tbProjRestAmountTotalStatus
            appearance300.BackColor = System.Drawing.Color.White;
            appearance300.BackColorDisabled = System.Drawing.Color.White;
            appearance300.FontData.BoldAsString = "False";
            appearance300.ForeColorDisabled = System.Drawing.Color.Black;
            appearance300.TextHAlignAsString = "Right";
            this.tbProjRestAmountTotalStatus.Appearance = appearance300;
            this.tbProjRestAmountTotalStatus.BackColor = System.Drawing.Color.White;
            this.tbProjRestAmountTotalStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjRestAmountTotalStatus.Enabled = false;
            this.tbProjRestAmountTotalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjRestAmountTotalStatus.Location = new System.Drawing.Point(286, 45);
            this.tbProjRestAmountTotalStatus.Name = "tbProjRestAmountTotalStatus";
            this.tbProjRestAmountTotalStatus.Size = new System.Drawing.Size(128, 26);
            this.tbProjRestAmountTotalStatus.TabIndex = 19;
            this.tbProjRestAmountTotalStatus.TabStop = false;
            this.tbProjRestAmountTotalStatus.Text = "0.00";

            // label35
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label35.Location = new System.Drawing.Point(283, 29);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(118, 13);
            this.label35.TabIndex = 18;
            this.label35.Text = "Resterede fakturabeløb";

            // tbProjIsAmountTotalStatus
            appearance301.BackColor = System.Drawing.Color.White;
            appearance301.BackColorDisabled = System.Drawing.Color.White;
            appearance301.FontData.BoldAsString = "False";
            appearance301.ForeColorDisabled = System.Drawing.Color.Black;
            appearance301.TextHAlignAsString = "Right";
            this.tbProjIsAmountTotalStatus.Appearance = appearance301;
            this.tbProjIsAmountTotalStatus.BackColor = System.Drawing.Color.White;
            this.tbProjIsAmountTotalStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjIsAmountTotalStatus.Enabled = false;
            this.tbProjIsAmountTotalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjIsAmountTotalStatus.Location = new System.Drawing.Point(152, 45);
            this.tbProjIsAmountTotalStatus.Name = "tbProjIsAmountTotalStatus";
            this.tbProjIsAmountTotalStatus.Size = new System.Drawing.Size(128, 26);
            this.tbProjIsAmountTotalStatus.TabIndex = 17;
            this.tbProjIsAmountTotalStatus.TabStop = false;
            this.tbProjIsAmountTotalStatus.Text = "0.00";

            // label23
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label23.Location = new System.Drawing.Point(149, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(116, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Realiseret fakturabeløb";

            // tbProjAmountTotalStatus
            appearance302.BackColor = System.Drawing.Color.White;
            appearance302.BackColorDisabled = System.Drawing.Color.White;
            appearance302.FontData.BoldAsString = "False";
            appearance302.ForeColorDisabled = System.Drawing.Color.Black;
            appearance302.TextHAlignAsString = "Right";
            this.tbProjAmountTotalStatus.Appearance = appearance302;
            this.tbProjAmountTotalStatus.BackColor = System.Drawing.Color.White;
            this.tbProjAmountTotalStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbProjAmountTotalStatus.Enabled = false;
            this.tbProjAmountTotalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbProjAmountTotalStatus.Location = new System.Drawing.Point(18, 45);
            this.tbProjAmountTotalStatus.Name = "tbProjAmountTotalStatus";
            this.tbProjAmountTotalStatus.Size = new System.Drawing.Size(128, 26);
            this.tbProjAmountTotalStatus.TabIndex = 15;
            this.tbProjAmountTotalStatus.TabStop = false;
            this.tbProjAmountTotalStatus.Text = "0.00";

            // label22
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label22.Location = new System.Drawing.Point(15, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 13);
            this.label22.TabIndex = 6;
            this.label22.Text = "Planlagt fakturabeløb";

            // tabPage_proj_lines
            this.TabPage_proj_lines.Controls.Add(this.Splitter_proj);
            this.TabPage_proj_lines.Controls.Add(this.grid_proj_lines);
            this.TabPage_proj_lines.Controls.Add(this.pLinjer);
            this.TabPage_proj_lines.Controls.Add(this.pBund);
            this.TabPage_proj_lines.Location = new System.Drawing.Point(-10000, -10000);
            this.TabPage_proj_lines.Name = "TabPage_proj_lines";
            this.TabPage_proj_lines.Size = new System.Drawing.Size(1310, 636);

            // Splitter_proj
            this.Splitter_proj.BackColor = System.Drawing.Color.White;
            this.Splitter_proj.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Splitter_proj.Location = new System.Drawing.Point(0, 540);
            this.Splitter_proj.Name = "Splitter_proj";
            this.Splitter_proj.RestoreExtent = 44;
            this.Splitter_proj.Size = new System.Drawing.Size(1310, 7);
            this.Splitter_proj.TabIndex = 569;

            // grid_proj_lines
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
            this.grid_proj_lines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex;
            this.grid_proj_lines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_proj_lines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.grid_proj_lines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_proj_lines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_proj_lines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_proj_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_proj_lines.Location = new System.Drawing.Point(0, 0);
            this.grid_proj_lines.Name = "grid_proj_lines";
            this.grid_proj_lines.Size = new System.Drawing.Size(1310, 547);
            this.grid_proj_lines.TabIndex = 567;
            this.grid_proj_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_proj_lines_InitializeLayout);
            this.grid_proj_lines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_proj_lines_InitializeRow);
            this.grid_proj_lines.AfterRowActivate += new EventHandler(this.grid_proj_lines_AfterRowActivate);
            this.grid_proj_lines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_proj_lines_ClickCellButton);
            this.grid_proj_lines.SelectionDrag += new CancelEventHandler(this.grid_proj_lines_SelectionDrag);
            this.grid_proj_lines.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.grid_proj_lines_CellDataError);
            this.grid_proj_lines.AfterRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventHandler(this.grid_proj_lines_AfterRowEditTemplateClosed);
            this.grid_proj_lines.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.grid_proj_lines_AfterRowEditTemplateDisplayed);
            this.grid_proj_lines.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.grid_proj_lines_BeforeRowEditTemplateDisplayed);
            this.grid_proj_lines.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_proj_lines_DragDrop);
            this.grid_proj_lines.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_proj_lines_DragOver);
            this.grid_proj_lines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_proj_lines_KeyDown);

            // pLinjer
            this.pLinjer.BackColor = System.Drawing.Color.White;
            this.pLinjer.Controls.Add(this.tbKreditorNr);
            this.pLinjer.Controls.Add(this.label50);
            this.pLinjer.Controls.Add(this.tbBilagsNummer);
            this.pLinjer.Controls.Add(this.label49);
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
            this.pLinjer.Location = new System.Drawing.Point(0, 547);
            this.pLinjer.Name = "pLinjer";
            this.pLinjer.Size = new System.Drawing.Size(1310, 44);
            this.pLinjer.TabIndex = 568;

            // tbKreditorNr
            appearance303.BackColorDisabled = System.Drawing.Color.White;
            appearance303.FontData.BoldAsString = "False";
            appearance303.FontData.ItalicAsString = "True";
            appearance303.ForeColorDisabled = System.Drawing.Color.Black;
            appearance303.TextHAlignAsString = "Left";
            appearance303.TextVAlignAsString = "Middle";
            appearance303.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbKreditorNr.Appearance = appearance303;
            this.tbKreditorNr.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbKreditorNr.Enabled = false;
            this.tbKreditorNr.Location = new System.Drawing.Point(114, 19);
            this.tbKreditorNr.Name = "tbKreditorNr";
            this.tbKreditorNr.Size = new System.Drawing.Size(156, 17);
            this.tbKreditorNr.TabIndex = 69;
            this.tbKreditorNr.TabStop = false;

            // label50
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(112, 3);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(94, 13);
            this.label50.TabIndex = 68;
            this.label50.Text = "Kreditor faktura nr.";

            // tbBilagsNummer
            appearance304.BackColorDisabled = System.Drawing.Color.White;
            appearance304.FontData.BoldAsString = "False";
            appearance304.FontData.ItalicAsString = "True";
            appearance304.ForeColorDisabled = System.Drawing.Color.Black;
            appearance304.TextHAlignAsString = "Left";
            appearance304.TextVAlignAsString = "Middle";
            appearance304.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbBilagsNummer.Appearance = appearance304;
            this.tbBilagsNummer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbBilagsNummer.Enabled = false;
            this.tbBilagsNummer.Location = new System.Drawing.Point(15, 19);
            this.tbBilagsNummer.Name = "tbBilagsNummer";
            this.tbBilagsNummer.Size = new System.Drawing.Size(93, 17);
            this.tbBilagsNummer.TabIndex = 67;
            this.tbBilagsNummer.TabStop = false;

            // label49
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(13, 3);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(52, 13);
            this.label49.TabIndex = 66;
            this.label49.Text = "Indkøbnr.";

            // tbLinjeKostPris
            appearance305.BackColorDisabled = System.Drawing.Color.White;
            appearance305.FontData.BoldAsString = "False";
            appearance305.FontData.ItalicAsString = "True";
            appearance305.ForeColorDisabled = System.Drawing.Color.Black;
            appearance305.TextHAlignAsString = "Right";
            appearance305.TextVAlignAsString = "Middle";
            appearance305.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeKostPris.Appearance = appearance305;
            this.tbLinjeKostPris.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeKostPris.Enabled = false;
            this.tbLinjeKostPris.Location = new System.Drawing.Point(359, 19);
            this.tbLinjeKostPris.Name = "tbLinjeKostPris";
            this.tbLinjeKostPris.Size = new System.Drawing.Size(93, 17);
            this.tbLinjeKostPris.TabIndex = 65;
            this.tbLinjeKostPris.TabStop = false;
            this.tbLinjeKostPris.Text = "0.00";

            // label32
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(357, 3);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 64;
            this.label32.Text = "Kostpris linje";

            // tbLinjeRabatBelob
            appearance306.BackColorDisabled = System.Drawing.Color.White;
            appearance306.FontData.BoldAsString = "False";
            appearance306.FontData.ItalicAsString = "True";
            appearance306.ForeColorDisabled = System.Drawing.Color.Black;
            appearance306.TextHAlignAsString = "Right";
            appearance306.TextVAlignAsString = "Middle";
            appearance306.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance306;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(491, 19);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(110, 17);
            this.tbLinjeRabatBelob.TabIndex = 58;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";

            // tbLinjeTotalBelobInklMoms
            appearance307.BackColor = System.Drawing.Color.White;
            appearance307.BackColorDisabled = System.Drawing.Color.White;
            appearance307.FontData.BoldAsString = "False";
            appearance307.FontData.ItalicAsString = "True";
            appearance307.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance307.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 132, 200);
            appearance307.TextHAlignAsString = "Right";
            appearance307.TextVAlignAsString = "Middle";
            appearance307.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance307;
            this.tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1163, 21);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(141, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 63;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            // label26
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(488, 5);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 52;
            this.label26.Text = "Rabatbeløb";

            // tbLinjeMomsBelob
            appearance308.BackColor = System.Drawing.Color.White;
            appearance308.BackColorDisabled = System.Drawing.Color.White;
            appearance308.FontData.BoldAsString = "False";
            appearance308.FontData.ItalicAsString = "True";
            appearance308.ForeColorDisabled = System.Drawing.Color.Black;
            appearance308.TextHAlignAsString = "Right";
            appearance308.TextVAlignAsString = "Middle";
            appearance308.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance308;
            this.tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(998, 21);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(114, 17);
            this.tbLinjeMomsBelob.TabIndex = 62;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            // label27
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(764, 5);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 13);
            this.label27.TabIndex = 53;
            this.label27.Text = "Momspligtig beløb linje";

            // tbLinjeMomsProcent
            appearance309.BackColor = System.Drawing.Color.White;
            appearance309.BackColorDisabled = System.Drawing.Color.White;
            appearance309.FontData.BoldAsString = "False";
            appearance309.FontData.ItalicAsString = "True";
            appearance309.ForeColorDisabled = System.Drawing.Color.Black;
            appearance309.TextHAlignAsString = "Right";
            appearance309.TextVAlignAsString = "Middle";
            appearance309.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance309;
            this.tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(914, 21);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(78, 17);
            this.tbLinjeMomsProcent.TabIndex = 61;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            // label28
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(911, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 13);
            this.label28.TabIndex = 54;
            this.label28.Text = "Moms % linje";

            // tbLinjeMomsPligtigBelob
            appearance310.BackColor = System.Drawing.Color.White;
            appearance310.BackColorDisabled = System.Drawing.Color.White;
            appearance310.FontData.BoldAsString = "False";
            appearance310.FontData.ItalicAsString = "True";
            appearance310.ForeColorDisabled = System.Drawing.Color.Black;
            appearance310.TextHAlignAsString = "Right";
            appearance310.TextVAlignAsString = "Middle";
            appearance310.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance310;
            this.tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsPligtigBelob.Enabled = false;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(767, 21);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(141, 17);
            this.tbLinjeMomsPligtigBelob.TabIndex = 60;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;

            // label29
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(995, 5);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(82, 13);
            this.label29.TabIndex = 55;
            this.label29.Text = "Momsbeløb linje";

            // ultraTextEditor6
            appearance311.BackColor = System.Drawing.Color.White;
            appearance311.BackColorDisabled = System.Drawing.Color.White;
            appearance311.FontData.BoldAsString = "False";
            appearance311.FontData.ItalicAsString = "True";
            appearance311.ForeColorDisabled = System.Drawing.Color.Black;
            appearance311.TextHAlignAsString = "Right";
            appearance311.TextVAlignAsString = "Middle";
            appearance311.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTextEditor6.Appearance = appearance311;
            this.ultraTextEditor6.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor6.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditor6.Enabled = false;
            this.ultraTextEditor6.Location = new System.Drawing.Point(607, 21);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(105, 17);
            this.ultraTextEditor6.TabIndex = 59;
            this.ultraTextEditor6.TabStop = false;
            this.ultraTextEditor6.Text = "0.00";
            this.ultraTextEditor6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTextEditor6.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTextEditor6.Visible = false;

            // label30
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(1160, 5);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(130, 13);
            this.label30.TabIndex = 56;
            this.label30.Text = "Totalbeløb linje inkl. moms";

            // label40
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(604, 5);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(76, 13);
            this.label40.TabIndex = 57;
            this.label40.Text = "Gebyr u/moms";
            this.label40.Visible = false;
            // pBund
            this.pBund.Controls.Add(this.gb_proj_Totaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBund.Location = new System.Drawing.Point(0, 591);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1310, 45);
            this.pBund.TabIndex = 566;
            // gb_proj_Totaler
            appearance312.BackColor = System.Drawing.Color.LightGray;
            appearance312.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_proj_Totaler.Appearance = appearance312;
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
            appearance313.FontData.SizeInPoints = 10F;
            appearance313.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_proj_Totaler.HeaderAppearance = appearance313;
            this.gb_proj_Totaler.Location = new System.Drawing.Point(0, 0);
            this.gb_proj_Totaler.Name = "gb_proj_Totaler";
            this.gb_proj_Totaler.Size = new System.Drawing.Size(1310, 45);
            this.gb_proj_Totaler.TabIndex = 566;
            // tb_proj_Subtotal
            appearance314.BackColor = System.Drawing.Color.White;
            appearance314.BackColorDisabled = System.Drawing.Color.White;
            appearance314.FontData.BoldAsString = "False";
            appearance314.ForeColorDisabled = System.Drawing.Color.Black;
            appearance314.TextHAlignAsString = "Right";
            this.tb_proj_Subtotal.Appearance = appearance314;
            this.tb_proj_Subtotal.BackColor = System.Drawing.Color.White;
            this.tb_proj_Subtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Subtotal.Enabled = false;
            this.tb_proj_Subtotal.Location = new System.Drawing.Point(15, 19);
            this.tb_proj_Subtotal.Name = "tb_proj_Subtotal";
            this.tb_proj_Subtotal.Size = new System.Drawing.Size(128, 19);
            this.tb_proj_Subtotal.TabIndex = 15;
            this.tb_proj_Subtotal.TabStop = false;
            this.tb_proj_Subtotal.Text = "0.00";

            // tb_proj_Total
            appearance315.BackColor = System.Drawing.Color.White;
            appearance315.BackColorDisabled = System.Drawing.Color.White;
            appearance315.FontData.BoldAsString = "True";
            appearance315.ForeColorDisabled = System.Drawing.Color.Black;
            appearance315.TextHAlignAsString = "Right";
            this.tb_proj_Total.Appearance = appearance315;
            this.tb_proj_Total.BackColor = System.Drawing.Color.White;
            this.tb_proj_Total.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Total.Enabled = false;
            this.tb_proj_Total.Location = new System.Drawing.Point(1163, 19);
            this.tb_proj_Total.Name = "tb_proj_Total";
            this.tb_proj_Total.Size = new System.Drawing.Size(141, 19);
            this.tb_proj_Total.TabIndex = 21;
            this.tb_proj_Total.TabStop = false;
            this.tb_proj_Total.Text = "0.00";

            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label7.Location = new System.Drawing.Point(12, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Nettobeløb";

            // tb_proj_Moms
            appearance316.BackColor = System.Drawing.Color.White;
            appearance316.BackColorDisabled = System.Drawing.Color.White;
            appearance316.FontData.BoldAsString = "False";
            appearance316.ForeColorDisabled = System.Drawing.Color.Black;
            appearance316.TextHAlignAsString = "Right";
            this.tb_proj_Moms.Appearance = appearance316;
            this.tb_proj_Moms.BackColor = System.Drawing.Color.White;
            this.tb_proj_Moms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Moms.Enabled = false;
            this.tb_proj_Moms.Location = new System.Drawing.Point(998, 19);
            this.tb_proj_Moms.Name = "tb_proj_Moms";
            this.tb_proj_Moms.Size = new System.Drawing.Size(114, 19);
            this.tb_proj_Moms.TabIndex = 20;
            this.tb_proj_Moms.TabStop = false;
            this.tb_proj_Moms.Text = "0.00";

            // label12
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label12.Location = new System.Drawing.Point(764, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Momspligtig beløb";

            // tb_proj_MomsPct
            appearance317.BackColor = System.Drawing.Color.White;
            appearance317.BackColorDisabled = System.Drawing.Color.White;
            appearance317.FontData.BoldAsString = "False";
            appearance317.ForeColorDisabled = System.Drawing.Color.Black;
            appearance317.TextHAlignAsString = "Right";
            this.tb_proj_MomsPct.Appearance = appearance317;
            this.tb_proj_MomsPct.BackColor = System.Drawing.Color.White;
            this.tb_proj_MomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_MomsPct.Enabled = false;
            this.tb_proj_MomsPct.Location = new System.Drawing.Point(914, 19);
            this.tb_proj_MomsPct.Name = "tb_proj_MomsPct";
            this.tb_proj_MomsPct.Size = new System.Drawing.Size(78, 19);
            this.tb_proj_MomsPct.TabIndex = 19;
            this.tb_proj_MomsPct.TabStop = false;
            this.tb_proj_MomsPct.Text = "0.00";

            // label14
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label14.Location = new System.Drawing.Point(911, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Moms %";

            // tb_proj_Momspligtigt
            appearance318.BackColor = System.Drawing.Color.White;
            appearance318.BackColorDisabled = System.Drawing.Color.White;
            appearance318.FontData.BoldAsString = "False";
            appearance318.ForeColorDisabled = System.Drawing.Color.Black;
            appearance318.TextHAlignAsString = "Right";
            this.tb_proj_Momspligtigt.Appearance = appearance318;
            this.tb_proj_Momspligtigt.BackColor = System.Drawing.Color.White;
            this.tb_proj_Momspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Momspligtigt.Enabled = false;
            this.tb_proj_Momspligtigt.Location = new System.Drawing.Point(767, 19);
            this.tb_proj_Momspligtigt.Name = "tb_proj_Momspligtigt";
            this.tb_proj_Momspligtigt.Size = new System.Drawing.Size(141, 19);
            this.tb_proj_Momspligtigt.TabIndex = 18;
            this.tb_proj_Momspligtigt.TabStop = false;
            this.tb_proj_Momspligtigt.Text = "0.00";

            // label15
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label15.Location = new System.Drawing.Point(995, 3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Momsbeløb";

            // tb_proj_Fragt
            appearance319.BackColor = System.Drawing.Color.White;
            appearance319.BackColorDisabled = System.Drawing.Color.White;
            appearance319.FontData.BoldAsString = "False";
            appearance319.ForeColorDisabled = System.Drawing.Color.Black;
            appearance319.TextHAlignAsString = "Right";
            this.tb_proj_Fragt.Appearance = appearance319;
            this.tb_proj_Fragt.BackColor = System.Drawing.Color.White;
            this.tb_proj_Fragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tb_proj_Fragt.Enabled = false;
            this.tb_proj_Fragt.Location = new System.Drawing.Point(263, 19);
            this.tb_proj_Fragt.Name = "tb_proj_Fragt";
            this.tb_proj_Fragt.Size = new System.Drawing.Size(105, 19);
            this.tb_proj_Fragt.TabIndex = 17;
            this.tb_proj_Fragt.TabStop = false;
            this.tb_proj_Fragt.Text = "0.00";

            // label17
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label17.Location = new System.Drawing.Point(1160, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "Totalbeløb";

            // tb_proj_BundRabatPct
            appearance320.BackColor = System.Drawing.Color.White;
            appearance320.BackColorDisabled = System.Drawing.Color.White;
            appearance320.FontData.BoldAsString = "False";
            appearance320.ForeColorDisabled = System.Drawing.Color.Black;
            appearance320.TextHAlignAsString = "Right";
            this.tb_proj_BundRabatPct.Appearance = appearance320;
            this.tb_proj_BundRabatPct.BackColor = System.Drawing.Color.White;
        }
    }
}
