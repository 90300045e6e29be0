/*
 * Sets the layout, styles, tooltips and event handlers for the form's employee, product-line,
 * line-list and totals controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;

namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        /// <summary>
        /// Every control it touches must already exist. The tab pages start offscreen at -10000,
        /// -10000.
        /// </summary>
        private void InitializeComponentPart2()
        {
            var appStyle8 = new Appearance();
            var appStyle11 = new Appearance();
            var appStyle14 = new Appearance();
            var timeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            var toolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "4. Sektion", Infragistics.Win.DefaultableBoolean.Default);
            var toolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Genvej (Ctrl+1)", Infragistics.Win.ToolTipImage.Default, "Arbejdsordre", Infragistics.Win.DefaultableBoolean.Default);
            var appStyle23 = new Appearance();
            var appStyle24 = new Appearance();
            var appStyle25 = new Appearance();
            var appStyle26 = new Appearance();
            var appStyle27 = new Appearance();
            var appStyle28 = new Appearance();
            var appStyle29 = new Appearance();
            var appStyle30 = new Appearance();
            var appStyle31 = new Appearance();
            var appStyle32 = new Appearance();
            var appStyle33 = new Appearance();
            var appStyle34 = new Appearance();
            var appStyle35 = new Appearance();
            var appStyle36 = new Appearance();
            var appStyle37 = new Appearance();
            var appStyle38 = new Appearance();
            var appStyle39 = new Appearance();
            var appStyle40 = new Appearance();
            var appStyle41 = new Appearance();
            var appStyle42 = new Appearance();
            var appStyle43 = new Appearance();
            var appStyle44 = new Appearance();
            var appStyle45 = new Appearance();
            var appStyle46 = new Appearance();
            var appStyle47 = new Appearance();
            var appStyle48 = new Appearance();
            var timeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
            var appStyle49 = new Appearance();
            var appStyle50 = new Appearance();
            var appStyle51 = new Appearance();
            var appStyle52 = new Appearance();
            var appStyle53 = new Appearance();
            var appStyle54 = new Appearance();
            var appStyle55 = new Appearance();
            var appStyle56 = new Appearance();
            var appStyle57 = new Appearance();
            var appStyle58 = new Appearance();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeJournal));

            appStyle8.BackColor = System.Drawing.SystemColors.Window;
            appStyle8.BorderColor = System.Drawing.Color.Silver;
            this.cbMedarbejder.DisplayLayout.Override.RowAppearance = appStyle8;
            this.cbMedarbejder.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appStyle11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedarbejder.DisplayLayout.Override.TemplateAddRowAppearance = appStyle11;
            this.cbMedarbejder.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMedarbejder.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMedarbejder.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMedarbejder.Location = new System.Drawing.Point(195, 40);
            this.cbMedarbejder.Name = "cbMedarbejder";
            this.cbMedarbejder.ReadOnly = true;
            this.cbMedarbejder.Size = new System.Drawing.Size(209, 22);
            this.cbMedarbejder.TabIndex = 40;
            this.cbMedarbejder.TabStop = false;
            this.cbMedarbejder.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedarbejder_InitializeLayout);

            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(195, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel1.TabIndex = 641;
            this.ultraLabel1.Text = "Medarbejder";

            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(581, 26);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel2.TabIndex = 642;
            this.ultraLabel2.Text = "Start dato";

            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(581, 74);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel3.TabIndex = 643;
            this.ultraLabel3.Text = "Stop dato";

            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(474, 26);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel5.TabIndex = 645;
            this.ultraLabel5.Text = "Start tid";

            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(474, 74);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel6.TabIndex = 646;
            this.ultraLabel6.Text = "Stop tid";

            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(64, 218);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel9.TabIndex = 649;
            this.ultraLabel9.Text = "Beskrivelse";

            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(499, 219);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel10.TabIndex = 650;
            this.ultraLabel10.Text = "Intern beskrivelse";

            appStyle14.BackColor = System.Drawing.Color.White;
            this.TbxDateStart.Appearance = appStyle14;
            this.TbxDateStart.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.TbxDateStart.BackColor = System.Drawing.Color.White;
            this.TbxDateStart.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxDateStart.Location = new System.Drawing.Point(581, 42);
            this.TbxDateStart.MaskInput = "{date}";
            this.TbxDateStart.Name = "TbxDateStart";
            this.TbxDateStart.NullText = "00-00-0000";
            this.TbxDateStart.ReadOnly = true;
            this.TbxDateStart.Size = new System.Drawing.Size(120, 21);
            this.TbxDateStart.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            timeIncrement2.Days = 1;
            this.TbxDateStart.SpinIncrement = timeIncrement2;
            this.TbxDateStart.TabIndex = 70;
            this.TbxDateStart.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.TbxDateStart.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.TbxDateStart.Click += new EventHandler(this.DateTime_on_Enter);
            this.TbxDateStart.Enter += new EventHandler(this.DateTime_on_Enter);
            this.TbxDateStart.Leave += new EventHandler(this.Fill_rest_date);
            this.TbxDateStart.Validating += new CancelEventHandler(this.Time_Validating);

            this.pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            this.pictureBox4.Location = new System.Drawing.Point(22, 219);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 654;
            this.pictureBox4.TabStop = false;
            toolTipInfo2.ToolTipTitle = "4. Sektion";
            this.ultraToolTipManager1.SetUltraToolTip(this.pictureBox4, toolTipInfo2);

            this.BtnWorkOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnWorkOrder.Enabled = false;
            this.BtnWorkOrder.Location = new System.Drawing.Point(64, 28);
            this.BtnWorkOrder.Name = "BtnWorkOrder";
            this.BtnWorkOrder.Padding = new System.Drawing.Size(3, 0);
            this.BtnWorkOrder.ShowOutline = false;
            this.BtnWorkOrder.Size = new System.Drawing.Size(120, 40);
            this.BtnWorkOrder.TabIndex = 30;
            this.BtnWorkOrder.Text = "Arbejdsordre";
            toolTipInfo3.ToolTipText = "Genvej (Ctrl+1)";
            toolTipInfo3.ToolTipTitle = "Arbejdsordre";
            this.ultraToolTipManager1.SetUltraToolTip(this.BtnWorkOrder, toolTipInfo3);
            this.BtnWorkOrder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnWorkOrder.Click += new System.EventHandler(this.BtnWorkOrder_Click);

            appStyle23.BackColor = System.Drawing.Color.Black;
            this.ultraPanel5.Appearance = appStyle23;
            this.ultraPanel5.Location = new System.Drawing.Point(22, 44);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(3, 157);
            this.ultraPanel5.TabIndex = 639;
            this.ultraPanel5.UseAppStyling = false;

            this.ultraTabPageControl8.Controls.Add(this.GbLineProduct);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1108, 616);

            this.GbLineProduct.Controls.Add(this.tbVareBeløb);
            this.GbLineProduct.Controls.Add(this.label22);
            this.GbLineProduct.Controls.Add(this.label16);
            this.GbLineProduct.Controls.Add(this.cbLineTypes);
            this.GbLineProduct.Controls.Add(this.tbVarePris);
            this.GbLineProduct.Controls.Add(this.label19);
            this.GbLineProduct.Controls.Add(this.cbVareNr);
            this.GbLineProduct.Controls.Add(this.label20);
            this.GbLineProduct.Controls.Add(this.tbVareDato);
            this.GbLineProduct.Controls.Add(this.tbVareBeskrivelse);
            this.GbLineProduct.Controls.Add(this.tbAntal);
            this.GbLineProduct.Controls.Add(this.label25);
            this.GbLineProduct.Controls.Add(this.label26);
            this.GbLineProduct.Controls.Add(this.label29);
            this.GbLineProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GbLineProduct.Location = new System.Drawing.Point(0, 0);
            this.GbLineProduct.Name = "GbLineProduct";
            this.GbLineProduct.Size = new System.Drawing.Size(1108, 616);
            this.GbLineProduct.TabIndex = 560;
            this.GbLineProduct.Text = "Vare indberetning";

            appStyle24.BackColor = System.Drawing.Color.White;
            appStyle24.BackColorDisabled = System.Drawing.Color.White;
            appStyle24.ForeColor = System.Drawing.Color.Black;
            appStyle24.ForeColorDisabled = System.Drawing.Color.Black;
            appStyle24.TextHAlignAsString = "Center";
            this.tbVareBeløb.Appearance = appStyle24;
            this.tbVareBeløb.BackColor = System.Drawing.Color.White;
            this.tbVareBeløb.Location = new System.Drawing.Point(782, 45);
            this.tbVareBeløb.Name = "tbVareBeløb";
            this.tbVareBeløb.ReadOnly = true;
            this.tbVareBeløb.Size = new System.Drawing.Size(78, 21);
            this.tbVareBeløb.TabIndex = 6;
            this.tbVareBeløb.TabStop = false;

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(779, 29);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.TabIndex = 119;
            this.label22.Text = "Beløb";

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(205, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 108;
            this.label16.Text = "Type";
            this.label16.Visible = false;

            appStyle25.BackColor = System.Drawing.Color.White;
            this.cbLineTypes.Appearance = appStyle25;

            appStyle26.BackColor = System.Drawing.SystemColors.Window;
            appStyle26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLineTypes.DisplayLayout.Appearance = appStyle26;
            this.cbLineTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLineTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            appStyle27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appStyle27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appStyle27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appStyle27.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLineTypes.DisplayLayout.GroupByBox.Appearance = appStyle27;
            appStyle28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLineTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appStyle28;
            this.cbLineTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appStyle29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appStyle29.BackColor2 = System.Drawing.SystemColors.Control;
            appStyle29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appStyle29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLineTypes.DisplayLayout.GroupByBox.PromptAppearance = appStyle29;
            this.cbLineTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLineTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appStyle30.BackColor = System.Drawing.SystemColors.Window;
            appStyle30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLineTypes.DisplayLayout.Override.ActiveCellAppearance = appStyle30;
            appStyle31.BackColor = System.Drawing.SystemColors.Highlight;
            appStyle31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLineTypes.DisplayLayout.Override.ActiveRowAppearance = appStyle31;
            this.cbLineTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLineTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appStyle32.BackColor = System.Drawing.SystemColors.Window;
            this.cbLineTypes.DisplayLayout.Override.CardAreaAppearance = appStyle32;
            appStyle33.BorderColor = System.Drawing.Color.Silver;
            appStyle33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLineTypes.DisplayLayout.Override.CellAppearance = appStyle33;
            this.cbLineTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLineTypes.DisplayLayout.Override.CellPadding = 0;
            appStyle34.BackColor = System.Drawing.SystemColors.Control;
            appStyle34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appStyle34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appStyle34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appStyle34.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLineTypes.DisplayLayout.Override.GroupByRowAppearance = appStyle34;
            appStyle35.TextHAlignAsString = "Left";
            this.cbLineTypes.DisplayLayout.Override.HeaderAppearance = appStyle35;
            this.cbLineTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLineTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appStyle36.BackColor = System.Drawing.SystemColors.Window;
            appStyle36.BorderColor = System.Drawing.Color.Silver;
            this.cbLineTypes.DisplayLayout.Override.RowAppearance = appStyle36;
            this.cbLineTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appStyle37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLineTypes.DisplayLayout.Override.TemplateAddRowAppearance = appStyle37;
            this.cbLineTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLineTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLineTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLineTypes.Location = new System.Drawing.Point(208, 155);
            this.cbLineTypes.Name = "cbLineTypes";
            this.cbLineTypes.ReadOnly = true;
            this.cbLineTypes.Size = new System.Drawing.Size(118, 22);
            this.cbLineTypes.TabIndex = 100;
            this.cbLineTypes.TabStop = false;
            this.cbLineTypes.Visible = false;
            this.cbLineTypes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLineTypes_InitializeLayout);
            this.cbLineTypes.AfterCloseUp += new EventHandler(this.cbLineTypes_AfterCloseUp);

            appStyle38.BackColor = System.Drawing.Color.White;
            appStyle38.BackColorDisabled = System.Drawing.Color.White;
            appStyle38.ForeColor = System.Drawing.Color.Black;
            appStyle38.ForeColorDisabled = System.Drawing.Color.Black;
            appStyle38.TextHAlignAsString = "Center";
            this.tbVarePris.Appearance = appStyle38;
            this.tbVarePris.BackColor = System.Drawing.Color.White;
            this.tbVarePris.Location = new System.Drawing.Point(710, 45);
            this.tbVarePris.Name = "tbVarePris";
            this.tbVarePris.ReadOnly = true;
            this.tbVarePris.Size = new System.Drawing.Size(66, 21);
            this.tbVarePris.TabIndex = 5;
            this.tbVarePris.Leave += new EventHandler(this.tbVarePris_Leave);

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(707, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 13);
            this.label19.TabIndex = 117;
            this.label19.Text = "Pris";

            appStyle39.BackColor = System.Drawing.Color.White;
            this.cbVareNr.Appearance = appStyle39;
            appStyle40.BackColor = System.Drawing.SystemColors.Window;
            appStyle40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbVareNr.DisplayLayout.Appearance = appStyle40;
            this.cbVareNr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbVareNr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appStyle41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appStyle41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appStyle41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appStyle41.BorderColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.GroupByBox.Appearance = appStyle41;
            appStyle42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbVareNr.DisplayLayout.GroupByBox.BandLabelAppearance = appStyle42;
            this.cbVareNr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appStyle43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appStyle43.BackColor2 = System.Drawing.SystemColors.Control;
            appStyle43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appStyle43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbVareNr.DisplayLayout.GroupByBox.PromptAppearance = appStyle43;
            this.cbVareNr.DisplayLayout.MaxColScrollRegions = 1;
            this.cbVareNr.DisplayLayout.MaxRowScrollRegions = 1;
            appStyle44.BackColor = System.Drawing.SystemColors.Window;
            appStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbVareNr.DisplayLayout.Override.ActiveCellAppearance = appStyle44;
            appStyle45.BackColor = System.Drawing.SystemColors.Highlight;
            appStyle45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbVareNr.DisplayLayout.Override.ActiveRowAppearance = appStyle45;
            this.cbVareNr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbVareNr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appStyle46.BackColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.Override.CardAreaAppearance = appStyle46;
            appStyle47.BorderColor = System.Drawing.Color.Silver;
            appStyle47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbVareNr.DisplayLayout.Override.CellAppearance = appStyle47;
            this.cbVareNr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbVareNr.DisplayLayout.Override.CellPadding = 0;
            appStyle48.BackColor = System.Drawing.SystemColors.Control;
            appStyle48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appStyle48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appStyle48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appStyle48.BorderColor = System.Drawing.SystemColors.Window;
            this.cbVareNr.DisplayLayout.Override.GroupByRowAppearance = appStyle48;
            appStyle49.TextHAlignAsString = "Left";
            this.cbVareNr.DisplayLayout.Override.HeaderAppearance = appStyle49;
            this.cbVareNr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbVareNr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appStyle50.BackColor = System.Drawing.SystemColors.Window;
            appStyle50.BorderColor = System.Drawing.Color.Silver;
            this.cbVareNr.DisplayLayout.Override.RowAppearance = appStyle50;
            this.cbVareNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appStyle51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbVareNr.DisplayLayout.Override.TemplateAddRowAppearance = appStyle51;
            this.cbVareNr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbVareNr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbVareNr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbVareNr.Location = new System.Drawing.Point(156, 45);
            this.cbVareNr.Name = "cbVareNr";
            this.cbVareNr.ReadOnly = true;
            this.cbVareNr.Size = new System.Drawing.Size(136, 22);
            this.cbVareNr.TabIndex = 2;
            this.cbVareNr.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbVareNr_InitializeLayout);
            this.cbVareNr.AfterCloseUp += new EventHandler(this.cbVareNr_AfterCloseUp);
            this.cbVareNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbVareNr_KeyDown);

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(153, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 13);
            this.label20.TabIndex = 114;
            this.label20.Text = "Varenummer (F5 søg)";

            appStyle52.BackColor = System.Drawing.Color.White;
            appStyle52.BackColorDisabled = System.Drawing.Color.White;
            appStyle52.ForeColor = System.Drawing.Color.Black;
            appStyle52.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbVareDato.Appearance = appStyle52;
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
            timeIncrement4.Days = 1;
            this.tbVareDato.SpinIncrement = timeIncrement4;
            this.tbVareDato.TabIndex = 1;
            this.tbVareDato.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);

            appStyle53.BackColor = System.Drawing.Color.White;
            appStyle53.BackColorDisabled = System.Drawing.Color.White;
            appStyle53.ForeColor = System.Drawing.Color.Black;
            appStyle53.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbVareBeskrivelse.Appearance = appStyle53;
            this.tbVareBeskrivelse.BackColor = System.Drawing.Color.White;
            this.tbVareBeskrivelse.Location = new System.Drawing.Point(298, 45);
            this.tbVareBeskrivelse.Name = "tbVareBeskrivelse";
            this.tbVareBeskrivelse.ReadOnly = true;
            this.tbVareBeskrivelse.Size = new System.Drawing.Size(334, 21);
            this.tbVareBeskrivelse.TabIndex = 3;
            this.tbVareBeskrivelse.TabStop = false;

            appStyle54.BackColor = System.Drawing.Color.White;
            appStyle54.BackColorDisabled = System.Drawing.Color.White;
            appStyle54.ForeColor = System.Drawing.Color.Black;
            appStyle54.ForeColorDisabled = System.Drawing.Color.Black;
            appStyle54.TextHAlignAsString = "Center";
            this.tbAntal.Appearance = appStyle54;
            this.tbAntal.BackColor = System.Drawing.Color.White;
            this.tbAntal.Location = new System.Drawing.Point(638, 45);
            this.tbAntal.Name = "tbAntal";
            this.tbAntal.ReadOnly = true;
            this.tbAntal.Size = new System.Drawing.Size(66, 21);
            this.tbAntal.TabIndex = 4;
            this.tbAntal.Leave += new EventHandler(this.tbAntal_Leave);

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 86;
            this.label25.Text = "Dato (Start)";

            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(295, 29);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(61, 13);
            this.label26.TabIndex = 87;
            this.label26.Text = "Beskrivelse";

            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(635, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 13);
            this.label29.TabIndex = 90;
            this.label29.Text = "Antal";

            this.ultraTabPageControl1.Controls.Add(this.GridList);
            this.ultraTabPageControl1.Controls.Add(this.PnlListTop);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1108, 616);

            this.GridList.ContextMenuStrip = this.Context_menu_lines;
            this.GridList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridList.DisplayLayout.Override.CellPadding = 0;
            this.GridList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.GridList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridList.DisplayLayout.UseFixedHeaders = true;
            this.GridList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridList.Location = new System.Drawing.Point(0, 170);
            this.GridList.Name = "GridList";
            this.GridList.Size = new System.Drawing.Size(1108, 446);
            this.GridList.TabIndex = 7;
            this.GridList.Text = "ultraGrid1";
            this.GridList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridList_InitializeLayout);
            this.GridList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridList_InitializeRow);
            this.GridList.AfterRowActivate += new EventHandler(this.GridList_AfterRowActivate);
            this.GridList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.GridList_BeforeRowsDeleted);
            this.GridList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridList_DoubleClickRow);
            this.GridList.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridList_BeforeColumnChooserDisplayed);
            this.GridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridList_KeyDown);
            this.GridList.MouseClick += new MouseEventHandler(this.GridList_MouseDown);
            this.GridList.MouseDown += new MouseEventHandler(this.GridList_MouseDown);

            this.Context_menu_lines.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[]
                    {
                        this.item_book_line,
                        this.Separator1,
                        this.item_open_salesorder,
                        this.item_open_workorder
                    });
            this.Context_menu_lines.Name = "Context_menu_lines";
            this.Context_menu_lines.Size = new System.Drawing.Size(172, 76);

            this.item_book_line.Name = "item_book_line";
            this.item_book_line.Size = new System.Drawing.Size(171, 22);
            this.item_book_line.Text = "Bogfør linje";
            this.item_book_line.Click += new EventHandler(this.item_book_line_Click);

            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(168, 6);

            this.item_open_salesorder.Name = "item_open_salesorder";
            this.item_open_salesorder.Size = new System.Drawing.Size(171, 22);
            this.item_open_salesorder.Text = "Åben salgsordre";
            this.item_open_salesorder.Click += new EventHandler(this.item_open_salesorder_Click);

            this.item_open_workorder.Name = "item_open_workorder";
            this.item_open_workorder.Size = new System.Drawing.Size(171, 22);
            this.item_open_workorder.Text = "Åben arbejdsordre";
            this.item_open_workorder.Click += new EventHandler(this.item_open_workorder_Click);

            this.PnlListTop.ClientArea.Controls.Add(this.PnlListSettings);
            this.PnlListTop.ClientArea.Controls.Add(this.PnlListTotals);
            this.PnlListTop.ClientArea.Controls.Add(this.ultraPanel1);
            this.PnlListTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlListTop.Location = new System.Drawing.Point(0, 0);
            this.PnlListTop.Name = "PnlListTop";
            this.PnlListTop.Size = new System.Drawing.Size(1108, 170);
            this.PnlListTop.TabIndex = 562;

            this.PnlListSettings.ClientArea.Controls.Add(this.CbQuickStartOutsidePeriod);
            this.PnlListSettings.ClientArea.Controls.Add(this.CbNotBookedOutsidePeriod);
            this.PnlListSettings.ClientArea.Controls.Add(this.CbBookedLinesInPeriod);
            this.PnlListSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlListSettings.Location = new System.Drawing.Point(0, 137);
            this.PnlListSettings.Name = "PnlListSettings";
            this.PnlListSettings.Size = new System.Drawing.Size(1108, 33);
            this.PnlListSettings.TabIndex = 563;

            this.CbQuickStartOutsidePeriod.Location = new System.Drawing.Point(511, 7);
            this.CbQuickStartOutsidePeriod.Name = "CbQuickStartOutsidePeriod";
            this.CbQuickStartOutsidePeriod.Size = new System.Drawing.Size(284, 20);
            this.CbQuickStartOutsidePeriod.TabIndex = 564;
            this.CbQuickStartOutsidePeriod.Text = "Vis ikke afsluttet QuickStart uden for perioden";
            this.CbQuickStartOutsidePeriod.Visible = false;
            this.CbQuickStartOutsidePeriod.CheckStateChanged += new EventHandler(this.ListSettings_Changed);

            this.CbNotBookedOutsidePeriod.Location = new System.Drawing.Point(262, 7);
            this.CbNotBookedOutsidePeriod.Name = "CbNotBookedOutsidePeriod";
            this.CbNotBookedOutsidePeriod.Size = new System.Drawing.Size(243, 20);
            this.CbNotBookedOutsidePeriod.TabIndex = 563;
            this.CbNotBookedOutsidePeriod.Text = "Vis ikke bogførte uden for perioden";
            this.CbNotBookedOutsidePeriod.CheckStateChanged += new EventHandler(this.ListSettings_Changed);

            this.CbBookedLinesInPeriod.Location = new System.Drawing.Point(13, 7);
            this.CbBookedLinesInPeriod.Name = "CbBookedLinesInPeriod";
            this.CbBookedLinesInPeriod.Size = new System.Drawing.Size(243, 20);
            this.CbBookedLinesInPeriod.TabIndex = 562;
            this.CbBookedLinesInPeriod.Text = "Vis også bogførte linjer i angivet periode";
            this.CbBookedLinesInPeriod.CheckStateChanged += new EventHandler(this.ListSettings_Changed);

            this.PnlListTotals.ClientArea.Controls.Add(this.GbThisMonth);
            this.PnlListTotals.ClientArea.Controls.Add(this.GbThisWeek);
            this.PnlListTotals.ClientArea.Controls.Add(this.GbYesterday);
            this.PnlListTotals.ClientArea.Controls.Add(this.GbToday);
            this.PnlListTotals.ClientArea.Controls.Add(this.GbLast7Days);
            this.PnlListTotals.ClientArea.Controls.Add(this.GbPeriod);
            this.PnlListTotals.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlListTotals.Location = new System.Drawing.Point(0, 13);
            this.PnlListTotals.Name = "PnlListTotals";
            this.PnlListTotals.Size = new System.Drawing.Size(1108, 124);
            this.PnlListTotals.TabIndex = 564;

            appStyle55.ForeColor = System.Drawing.Color.Maroon;
            appStyle55.ForeColorDisabled = System.Drawing.Color.Maroon;
            this.GbThisMonth.Appearance = appStyle55;
            this.GbThisMonth.Controls.Add(this.label44);
            this.GbThisMonth.Controls.Add(this.TbxThisMonthTotal);
            this.GbThisMonth.Controls.Add(this.TbxThisMonthInternal);
            this.GbThisMonth.Controls.Add(this.label45);
            this.GbThisMonth.Controls.Add(this.label46);
            this.GbThisMonth.Controls.Add(this.label47);
            this.GbThisMonth.Controls.Add(this.TbxThisMonthWorkOrder);
            this.GbThisMonth.Controls.Add(this.TbxThisMonthInvoice);
            this.GbThisMonth.Dock = System.Windows.Forms.DockStyle.Left;
            this.GbThisMonth.Location = new System.Drawing.Point(940, 0);
            this.GbThisMonth.Name = "GbThisMonth";
            this.GbThisMonth.Size = new System.Drawing.Size(188, 124);
            this.GbThisMonth.TabIndex = 568;
            this.GbThisMonth.Text = "Igangværende måned";
            this.GbThisMonth.UseAppStyling = false;

            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(9, 95);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(45, 13);
            this.label44.TabIndex = 138;
            this.label44.Text = "Samlet";

            appStyle56.BackColor = System.Drawing.Color.White;
            appStyle56.BackColor2 = System.Drawing.Color.White;
            appStyle56.BackColorDisabled = System.Drawing.Color.White;
            appStyle56.BackColorDisabled2 = System.Drawing.Color.White;
            appStyle56.ForeColor = System.Drawing.Color.Black;
            appStyle56.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxThisMonthTotal.Appearance = appStyle56;
            this.TbxThisMonthTotal.BackColor = System.Drawing.Color.White;
            this.TbxThisMonthTotal.Enabled = false;
            this.TbxThisMonthTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxThisMonthTotal.Location = new System.Drawing.Point(88, 91);
            this.TbxThisMonthTotal.MaskInput = "{double:-8.2}";
            this.TbxThisMonthTotal.MaxValue = 100000D;
            this.TbxThisMonthTotal.MinValue = 0D;
            this.TbxThisMonthTotal.Name = "TbxThisMonthTotal";
            this.TbxThisMonthTotal.Nullable = true;
            this.TbxThisMonthTotal.NullText = "0";
            this.TbxThisMonthTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxThisMonthTotal.PromptChar = ' ';
            this.TbxThisMonthTotal.Size = new System.Drawing.Size(86, 21);
            this.TbxThisMonthTotal.TabIndex = 137;
            this.TbxThisMonthTotal.UseAppStyling = false;

            appStyle57.BackColor = System.Drawing.Color.White;
            appStyle57.BackColor2 = System.Drawing.Color.White;
            appStyle57.BackColorDisabled = System.Drawing.Color.White;
            appStyle57.BackColorDisabled2 = System.Drawing.Color.White;
            appStyle57.ForeColor = System.Drawing.Color.Black;
            appStyle57.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxThisMonthInternal.Appearance = appStyle57;
            this.TbxThisMonthInternal.BackColor = System.Drawing.Color.White;
            this.TbxThisMonthInternal.Enabled = false;
            this.TbxThisMonthInternal.Location = new System.Drawing.Point(88, 67);
            this.TbxThisMonthInternal.MaskInput = "{double:-8.2}";
            this.TbxThisMonthInternal.MaxValue = 100000D;
            this.TbxThisMonthInternal.MinValue = 0D;
            this.TbxThisMonthInternal.Name = "TbxThisMonthInternal";
            this.TbxThisMonthInternal.Nullable = true;
            this.TbxThisMonthInternal.NullText = "0";
            this.TbxThisMonthInternal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxThisMonthInternal.PromptChar = ' ';
            this.TbxThisMonthInternal.Size = new System.Drawing.Size(86, 21);
            this.TbxThisMonthInternal.TabIndex = 136;
            this.TbxThisMonthInternal.UseAppStyling = false;

            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.label45.Location = new System.Drawing.Point(9, 70);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(34, 13);
            this.label45.TabIndex = 135;
            this.label45.Text = "Intern";

            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Orange;
            this.label46.Location = new System.Drawing.Point(9, 47);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(66, 13);
            this.label46.TabIndex = 134;
            this.label46.Text = "Arbejdsordre";

            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.Green;
            this.label47.Location = new System.Drawing.Point(9, 23);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(43, 13);
            this.label47.TabIndex = 133;
            this.label47.Text = "Faktura";

            appStyle58.BackColor = System.Drawing.Color.White;
            appStyle58.BackColor2 = System.Drawing.Color.White;
            appStyle58.BackColorDisabled = System.Drawing.Color.White;
            appStyle58.BackColorDisabled2 = System.Drawing.Color.White;
            appStyle58.ForeColor = System.Drawing.Color.Black;
            appStyle58.ForeColorDisabled = System.Drawing.Color.Black;
            this.TbxThisMonthWorkOrder.Appearance = appStyle58;
        }
    }
}
