/*
 * Sets layout, styling, list items and event handlers for the work order form's header controls.
 */
namespace Landaro.Shared_forms
{
    public partial class Work_order_2024
    {
        /// <summary>
        /// Every control used here must already exist, because this method only configures them and
        /// never creates them.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Work_order_2024));
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem61 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem62 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem63 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem64 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem65 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem66 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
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
            #region HeaderScrollContainer
            PnlScrollWoHeader.ClientArea.Controls.Add(Cb_planned_start_time);
            PnlScrollWoHeader.ClientArea.Controls.Add(LblAlfa4);
            PnlScrollWoHeader.ClientArea.Controls.Add(checkbox_is_fixed_price);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbAlfa4);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbx_opg_title);
            PnlScrollWoHeader.ClientArea.Controls.Add(LblAlfa5);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbAlfa5);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbOpgBeskrivelse);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbOpgInternTxt);
            PnlScrollWoHeader.ClientArea.Controls.Add(tbOpgLoesning);
            PnlScrollWoHeader.ClientArea.Controls.Add(ultraLabel1);
            PnlScrollWoHeader.ClientArea.Controls.Add(checkbox_sync_to_mobil);
            PnlScrollWoHeader.ClientArea.Controls.Add(CbxIsCritical);
            PnlScrollWoHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            PnlScrollWoHeader.Location = new System.Drawing.Point(3, 16);
            PnlScrollWoHeader.Name = "PnlScrollWoHeader";
            PnlScrollWoHeader.Size = new System.Drawing.Size(1528, 209);
            PnlScrollWoHeader.TabIndex = 5033;
            #endregion HeaderScrollContainer
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnChangeDocPath.Appearance = appearance1;
            this.BtnChangeDocPath.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnChangeDocPath.Enabled = false;
            this.BtnChangeDocPath.Location = new System.Drawing.Point(359, 177);
            this.BtnChangeDocPath.Margin = new System.Windows.Forms.Padding(0);
            this.BtnChangeDocPath.Name = "BtnChangeDocPath";
            this.BtnChangeDocPath.Padding = new System.Drawing.Size(3, 0);
            this.BtnChangeDocPath.Size = new System.Drawing.Size(25, 21);
            this.BtnChangeDocPath.TabIndex = 76;
            this.BtnChangeDocPath.Click += new System.EventHandler(this.BtnChangeDocPath_Click);
            this.BtnChangeDocPath.MouseEnter += new System.EventHandler(this.BtnChangeDocPath_MouseEnter);
            appearance102.Image = global::Landaro.Shared_forms.Properties.Resources.popup_dialog;
            appearance102.ImageHAlign = Infragistics.Win.HAlign.Center;
            btn_name_popup.Appearance = appearance102;
            btn_name_popup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            btn_name_popup.Enabled = false;
            btn_name_popup.Location = new System.Drawing.Point(387, 6);
            btn_name_popup.Margin = new System.Windows.Forms.Padding(0);
            btn_name_popup.Name = "btn_name_popup";
            btn_name_popup.Size = new System.Drawing.Size(25, 21);
            btn_name_popup.TabIndex = 5038;
            btn_name_popup.Click += new System.EventHandler(btn_name_popup_Click);
            appearance132.Image = global::Landaro.Shared_forms.Properties.Resources.Folder;
            appearance132.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance132.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnOpenDocFolder.Appearance = appearance132;
            this.BtnOpenDocFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.BtnOpenDocFolder.Enabled = false;
            this.BtnOpenDocFolder.Location = new System.Drawing.Point(387, 177);
            this.BtnOpenDocFolder.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOpenDocFolder.Name = "BtnOpenDocFolder";
            this.BtnOpenDocFolder.Size = new System.Drawing.Size(25, 21);
            this.BtnOpenDocFolder.TabIndex = 77;
            this.BtnOpenDocFolder.Click += new System.EventHandler(this.BtnOpenDocFolder_Click);
            this.BtnOpenDocFolder.MouseEnter += new System.EventHandler(this.BtnOpenDocFolder_MouseEnter);
            //
            // LblDocFolderPath
            //
            this.LblDocFolderPath.AutoSize = true;
            this.LblDocFolderPath.Location = new System.Drawing.Point(7, 182);
            this.LblDocFolderPath.Name = "LblDocFolderPath";
            this.LblDocFolderPath.Size = new System.Drawing.Size(36, 13);
            this.LblDocFolderPath.TabIndex = 5036;
            this.LblDocFolderPath.Text = "Folder";
            //
            // TbxDocFolderPath
            //
            this.TbxDocFolderPath.AccessibleDescription = "";
            this.TbxDocFolderPath.AccessibleName = "";
            this.TbxDocFolderPath.Enabled = false;
            this.TbxDocFolderPath.Location = new System.Drawing.Point(65, 178);
            this.TbxDocFolderPath.MaxLength = 300;
            this.TbxDocFolderPath.Name = "TbxDocFolderPath";
            this.TbxDocFolderPath.ReadOnly = true;
            this.TbxDocFolderPath.Size = new System.Drawing.Size(291, 21);
            this.TbxDocFolderPath.TabIndex = 75;
            this.TbxDocFolderPath.Enter += new System.EventHandler(this.TbxDocFolderPath_Enter);
            this.TbxDocFolderPath.Leave += new System.EventHandler(this.TbxDocFolderPath_Leave);
            //
            // checkbox_sync_to_clocking_system
            //
            this.checkbox_sync_to_clocking_system.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_sync_to_clocking_system.Location = new System.Drawing.Point(417, 35);
            this.checkbox_sync_to_clocking_system.Name = "checkbox_sync_to_clocking_system";
            this.checkbox_sync_to_clocking_system.Size = new System.Drawing.Size(208, 17);
            this.checkbox_sync_to_clocking_system.TabIndex = 5034;
            this.checkbox_sync_to_clocking_system.Text = "Kom og gå - synkronisering";
            this.checkbox_sync_to_clocking_system.UseVisualStyleBackColor = true;
            //
            // label56
            //
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(1459, 143);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(56, 13);
            this.label56.TabIndex = 621;
            this.label56.Text = "Bilagsdato";
            this.label56.Visible = false;
            //
            // CbTimeEntry
            //
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbTimeEntry.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbTimeEntry.DisplayLayout.Appearance = appearance8;
            this.CbTimeEntry.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbTimeEntry.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTimeEntry.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTimeEntry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            this.CbTimeEntry.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance39.BackColor2 = System.Drawing.SystemColors.Control;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbTimeEntry.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            this.CbTimeEntry.DisplayLayout.MaxColScrollRegions = 1;
            this.CbTimeEntry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbTimeEntry.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbTimeEntry.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.CbTimeEntry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbTimeEntry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.CbTimeEntry.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbTimeEntry.DisplayLayout.Override.CellAppearance = appearance19;
            this.CbTimeEntry.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbTimeEntry.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.CbTimeEntry.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.CbTimeEntry.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.CbTimeEntry.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbTimeEntry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.CbTimeEntry.DisplayLayout.Override.RowAppearance = appearance25;
            this.CbTimeEntry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbTimeEntry.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.CbTimeEntry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbTimeEntry.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbTimeEntry.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbTimeEntry.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbTimeEntry.Location = new System.Drawing.Point(264, 129);
            this.CbTimeEntry.Name = "CbTimeEntry";
            this.CbTimeEntry.ReadOnly = true;
            this.CbTimeEntry.Size = new System.Drawing.Size(148, 22);
            this.CbTimeEntry.TabIndex = 130;
            this.CbTimeEntry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbTimeEntry_InitializeLayout);
            //
            // cbBilagsDato_info
            //
            this.cbBilagsDato_info.Location = new System.Drawing.Point(1462, 159);
            this.cbBilagsDato_info.Name = "cbBilagsDato_info";
            this.cbBilagsDato_info.NonAutoSizeHeight = 21;
            this.cbBilagsDato_info.ReadOnly = true;
            this.cbBilagsDato_info.Size = new System.Drawing.Size(44, 21);
            this.cbBilagsDato_info.TabIndex = 100;
            this.cbBilagsDato_info.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbBilagsDato_info.Visible = false;
            this.cbBilagsDato_info.WeekNumbersVisible = true;
            this.cbBilagsDato_info.ValueChanged += new System.EventHandler(this.CbBilagsDato_ValueChanged);
            //
            // label111
            //
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(182, 133);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 13);
            this.label111.TabIndex = 5033;
            this.label111.Text = "Timetype";
            //
            // cbLevDato
            //
            appearance88.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbLevDato.Appearance = appearance88;
            this.cbLevDato.Location = new System.Drawing.Point(264, 79);
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevDato.NonAutoSizeHeight = 21;
            this.cbLevDato.ReadOnly = true;
            this.cbLevDato.Size = new System.Drawing.Size(88, 21);
            this.cbLevDato.TabIndex = 100;
            this.cbLevDato.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.cbLevDato.AfterCloseUp += new System.EventHandler(this.cbLevDato_AfterCloseUp);
            this.cbLevDato.ValueChanged += new System.EventHandler(this.cbLevDato_ValueChanged);
            this.cbLevDato.Leave += new System.EventHandler(this.cbLevDato_Leave);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(181, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 86;
            this.label23.Text = "Levering";
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(7, 10);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(27, 13);
            this.label65.TabIndex = 1021;
            this.label65.Text = "Titel";
            //
            // BtnAppointment
            //
            this.BtnAppointment.Location = new System.Drawing.Point(1152, 169);
            this.BtnAppointment.Name = "BtnAppointment";
            this.BtnAppointment.Size = new System.Drawing.Size(120, 30);
            this.BtnAppointment.TabIndex = 260;
            this.BtnAppointment.Text = "Opret arbejdstid";
            this.BtnAppointment.Click += new System.EventHandler(this.BtnAppointment_Click);
            //
            // Cb_planned_end_date
            //
            this.Cb_planned_end_date.Location = new System.Drawing.Point(264, 55);
            this.Cb_planned_end_date.Name = "Cb_planned_end_date";
            this.Cb_planned_end_date.NonAutoSizeHeight = 21;
            this.Cb_planned_end_date.ReadOnly = true;
            this.Cb_planned_end_date.Size = new System.Drawing.Size(88, 21);
            this.Cb_planned_end_date.TabIndex = 90;
            this.Cb_planned_end_date.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.Cb_planned_end_date.WeekNumbersVisible = true;
            this.Cb_planned_end_date.AfterCloseUp += new System.EventHandler(this.Cb_planned_end_date_AfterCloseUp);
            this.Cb_planned_end_date.ValueChanged += new System.EventHandler(this.Cb_planned_end_date_ValueChanged);
            //
            // BtnCrmContacts
            //
            this.BtnCrmContacts.Location = new System.Drawing.Point(1152, 133);
            this.BtnCrmContacts.Name = "BtnCrmContacts";
            this.BtnCrmContacts.Size = new System.Drawing.Size(120, 30);
            this.BtnCrmContacts.TabIndex = 250;
            this.BtnCrmContacts.Text = "Kontakter";
            this.BtnCrmContacts.Click += new System.EventHandler(this.UltraButton3_Click);
            //
            // Cb_planned_start_date
            //
            this.Cb_planned_start_date.Location = new System.Drawing.Point(264, 30);
            this.Cb_planned_start_date.Name = "Cb_planned_start_date";
            this.Cb_planned_start_date.NonAutoSizeHeight = 21;
            this.Cb_planned_start_date.ReadOnly = true;
            this.Cb_planned_start_date.Size = new System.Drawing.Size(88, 21);
            this.Cb_planned_start_date.TabIndex = 80;
            this.Cb_planned_start_date.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            this.Cb_planned_start_date.WeekNumbersVisible = true;
            this.Cb_planned_start_date.ValueChanged += new System.EventHandler(this.Cb_planned_start_date_ValueChanged);
            //
            // cbPrisKode
            //
            appearance101.BackColorDisabled = System.Drawing.Color.White;
            appearance101.ForeColor = System.Drawing.Color.Black;
            appearance101.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbPrisKode.Appearance = appearance101;
            appearance103.BackColor = System.Drawing.SystemColors.Window;
            appearance103.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrisKode.DisplayLayout.Appearance = appearance103;
            this.cbPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance104.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.GroupByBox.Appearance = appearance104;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance105;
            this.cbPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance106.BackColor2 = System.Drawing.SystemColors.Control;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrisKode.DisplayLayout.GroupByBox.PromptAppearance = appearance106;
            this.cbPrisKode.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrisKode.DisplayLayout.Override.ActiveCellAppearance = appearance107;
            appearance108.BackColor = System.Drawing.SystemColors.Highlight;
            appearance108.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrisKode.DisplayLayout.Override.ActiveRowAppearance = appearance108;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.CardAreaAppearance = appearance109;
            appearance110.BorderColor = System.Drawing.Color.Silver;
            appearance110.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrisKode.DisplayLayout.Override.CellAppearance = appearance110;
            this.cbPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbPrisKode.DisplayLayout.Override.CellPadding = 0;
            appearance111.BackColor = System.Drawing.SystemColors.Control;
            appearance111.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance111.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance111.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrisKode.DisplayLayout.Override.GroupByRowAppearance = appearance111;
            appearance112.TextHAlignAsString = "Left";
            this.cbPrisKode.DisplayLayout.Override.HeaderAppearance = appearance112;
            this.cbPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.BorderColor = System.Drawing.Color.Silver;
            this.cbPrisKode.DisplayLayout.Override.RowAppearance = appearance113;
            this.cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance114.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrisKode.DisplayLayout.Override.TemplateAddRowAppearance = appearance114;
            this.cbPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrisKode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrisKode.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbPrisKode.Location = new System.Drawing.Point(264, 104);
            this.cbPrisKode.Name = "cbPrisKode";
            this.cbPrisKode.ReadOnly = true;
            this.cbPrisKode.Size = new System.Drawing.Size(148, 22);
            this.cbPrisKode.TabIndex = 120;
            this.cbPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbPrisKode_InitializeLayout);
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(182, 108);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(48, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode";
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 33);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 566;
            this.label18.Text = "Status";
            //
            // TbxCaseNo
            //
            this.TbxCaseNo.Enabled = false;
            this.TbxCaseNo.Location = new System.Drawing.Point(484, 180);
            this.TbxCaseNo.MaxLength = 15;
            this.TbxCaseNo.Name = "TbxCaseNo";
            this.TbxCaseNo.ReadOnly = true;
            this.TbxCaseNo.Size = new System.Drawing.Size(175, 21);
            this.TbxCaseNo.TabIndex = 210;
            //
            // Cb_wo_status
            //
            this.Cb_wo_status.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Cb_wo_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem61.DataValue = ((short)(0));
            valueListItem61.DisplayText = "Ingen type";
            valueListItem62.DataValue = ((short)(1));
            valueListItem62.DisplayText = "Tilbud";
            valueListItem63.DataValue = ((short)(2));
            valueListItem63.DisplayText = "Ordre";
            valueListItem64.DataValue = ((short)(3));
            valueListItem64.DisplayText = "Arbejdsordre";
            valueListItem65.DataValue = ((short)(4));
            valueListItem65.DisplayText = "Faktura";
            valueListItem66.DataValue = ((short)(5));
            valueListItem66.DisplayText = "Kreditnota";
            this.Cb_wo_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem61,
            valueListItem62,
            valueListItem63,
            valueListItem64,
            valueListItem65,
            valueListItem66});
            this.Cb_wo_status.LimitToList = true;
            this.Cb_wo_status.Location = new System.Drawing.Point(65, 30);
            this.Cb_wo_status.Name = "Cb_wo_status";
            this.Cb_wo_status.ReadOnly = true;
            this.Cb_wo_status.Size = new System.Drawing.Size(113, 21);
            this.Cb_wo_status.SyncWithCurrencyManager = true;
            this.Cb_wo_status.TabIndex = 20;
            this.Cb_wo_status.AfterCloseUp += new System.EventHandler(this.Cb_wo_status_AfterCloseUp);
            this.Cb_wo_status.ValueChanged += new System.EventHandler(this.Cb_wo_status_ValueChanged);
            this.Cb_wo_status.Enter += new System.EventHandler(this.Cb_wo_status_Enter);
            //
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(416, 184);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(43, 13);
            this.label59.TabIndex = 5030;
            this.label59.Text = "Sagsnr.";
            //
            // CbProductsOnLines
            //
            appearance68.TextHAlignAsString = "Center";
            this.CbProductsOnLines.Appearance = appearance68;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbProductsOnLines.DisplayLayout.Appearance = appearance69;
            this.CbProductsOnLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbProductsOnLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.Appearance = appearance70;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance97;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance98.BackColor2 = System.Drawing.SystemColors.Control;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance98.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbProductsOnLines.DisplayLayout.GroupByBox.PromptAppearance = appearance98;
            this.CbProductsOnLines.DisplayLayout.MaxColScrollRegions = 1;
            this.CbProductsOnLines.DisplayLayout.MaxRowScrollRegions = 1;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveCellAppearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Highlight;
            appearance100.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbProductsOnLines.DisplayLayout.Override.ActiveRowAppearance = appearance100;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbProductsOnLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.CardAreaAppearance = appearance133;
            appearance134.BorderColor = System.Drawing.Color.Silver;
            appearance134.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbProductsOnLines.DisplayLayout.Override.CellAppearance = appearance134;
            this.CbProductsOnLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbProductsOnLines.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.CbProductsOnLines.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.CbProductsOnLines.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbProductsOnLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.CbProductsOnLines.DisplayLayout.Override.RowAppearance = appearance35;
            this.CbProductsOnLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbProductsOnLines.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.CbProductsOnLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbProductsOnLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbProductsOnLines.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbProductsOnLines.Location = new System.Drawing.Point(1487, 95);
            this.CbProductsOnLines.Name = "CbProductsOnLines";
            this.CbProductsOnLines.Size = new System.Drawing.Size(19, 22);
            this.CbProductsOnLines.TabIndex = 5027;
            this.CbProductsOnLines.Visible = false;
            this.CbProductsOnLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbProductsOnLines_InitializeLayout);
            //
            // cb_SalesPerson
            //
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_SalesPerson.DisplayLayout.Appearance = appearance37;
            this.cb_SalesPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_SalesPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_SalesPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.cb_SalesPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_SalesPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_SalesPerson.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_SalesPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            appearance53.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_SalesPerson.DisplayLayout.Override.CellAppearance = appearance53;
            this.cb_SalesPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cb_SalesPerson.DisplayLayout.Override.CellPadding = 0;
            appearance54.BackColor = System.Drawing.SystemColors.Control;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_SalesPerson.DisplayLayout.Override.GroupByRowAppearance = appearance54;
            appearance55.TextHAlignAsString = "Left";
            this.cb_SalesPerson.DisplayLayout.Override.HeaderAppearance = appearance55;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_SalesPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.BorderColor = System.Drawing.Color.Silver;
            this.cb_SalesPerson.DisplayLayout.Override.RowAppearance = appearance56;
            this.cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance57.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_SalesPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance57;
            this.cb_SalesPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_SalesPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_SalesPerson.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_SalesPerson.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_SalesPerson.Location = new System.Drawing.Point(65, 154);
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.cb_SalesPerson.ReadOnly = true;
            this.cb_SalesPerson.Size = new System.Drawing.Size(113, 22);
            this.cb_SalesPerson.TabIndex = 70;
            this.cb_SalesPerson.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Cb_SalesPerson_InitializeLayout);
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(7, 159);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 13);
            this.label39.TabIndex = 5026;
            this.label39.Text = "Sælger";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(903, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(58, 13);
            this.label21.TabIndex = 578;
            this.label21.Text = "Intern note";
            //
            // Lv_employees
            //
            this.Lv_employees.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.Lv_employees.Location = new System.Drawing.Point(1315, 25);
            appearance60.ImageAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.Lv_employees.MainColumn.ItemAppearance = appearance60;
            this.Lv_employees.Name = "Lv_employees";
            this.Lv_employees.Size = new System.Drawing.Size(141, 174);
            this.Lv_employees.TabIndex = 270;
            this.Lv_employees.Text = "Medarbejder";
            this.Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tile;
            this.Lv_employees.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_employees.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_employees.ViewSettingsList.MultiColumn = false;
            this.Lv_employees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
            this.Lv_employees.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.Lv_employees_MouseEnterElement);
            //
            // Cb_responsible
            //
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.Cb_responsible.DisplayLayout.Appearance = appearance61;
            this.Cb_responsible.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Cb_responsible.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance115.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance115.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance115.BorderColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.GroupByBox.Appearance = appearance115;
            appearance116.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_responsible.DisplayLayout.GroupByBox.BandLabelAppearance = appearance116;
            this.Cb_responsible.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance117.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance117.BackColor2 = System.Drawing.SystemColors.Control;
            appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance117.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Cb_responsible.DisplayLayout.GroupByBox.PromptAppearance = appearance117;
            this.Cb_responsible.DisplayLayout.MaxColScrollRegions = 1;
            this.Cb_responsible.DisplayLayout.MaxRowScrollRegions = 1;
            appearance118.BackColor = System.Drawing.SystemColors.Window;
            appearance118.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_responsible.DisplayLayout.Override.ActiveCellAppearance = appearance118;
            appearance119.BackColor = System.Drawing.SystemColors.Highlight;
            appearance119.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Cb_responsible.DisplayLayout.Override.ActiveRowAppearance = appearance119;
            this.Cb_responsible.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Cb_responsible.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance120.BackColor = System.Drawing.SystemColors.Window;
            this.Cb_responsible.DisplayLayout.Override.CardAreaAppearance = appearance120;
        }
    }
}
