/*
 * Sets layout, fixed list values and event handlers for part of the customer form: invoice
 * settings, a notes grid, ten read-only text boxes in a five-by-two table, toolbar buttons and
 * seven tabs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Classes.Buttons;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enums;
using Landaro.Utilities.Tooling;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// List items, appearances, buttons and tabs start as locals, get filled in, then are added
        /// to their controls; the fifth tab is added but hidden.
        /// </summary>
        void InitializeComponentPart5()
        {

            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            ValueListItem valueListItem7 = new ValueListItem();
            ValueListItem valueListItem8 = new ValueListItem();
            ValueListItem valueListItem9 = new ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool1 = new ButtonTool("Opret");
            ButtonTool buttonTool2 = new ButtonTool("Ret");
            ButtonTool buttonTool3 = new ButtonTool("Gem");
            ButtonTool buttonTool4 = new ButtonTool("Slet");
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            UltraTab ultraTab5 = new UltraTab();
            UltraTab ultraTab6 = new UltraTab();
            UltraTab ultraTab7 = new UltraTab();

            // cb_invoice_report
            valueListItem1.DataValue = ((short) (0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short) (1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short) (2));
            valueListItem3.DisplayText = "Lever nu";
            this.cb_invoice_report.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cb_invoice_report.LimitToList = true;
            this.cb_invoice_report.Location = new System.Drawing.Point(96, 48);
            this.cb_invoice_report.Name = "cb_invoice_report";
            this.cb_invoice_report.ReadOnly = true;
            this.cb_invoice_report.Size = new System.Drawing.Size(135, 21);
            this.cb_invoice_report.SyncWithCurrencyManager = true;
            this.cb_invoice_report.TabIndex = 40;
            this.cb_invoice_report.Tag = "Faktura repport";
            // 
            // cb_invoice_serie_no
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.cb_invoice_serie_no.Appearance = appearance1;
            this.cb_invoice_serie_no.BackColor = System.Drawing.Color.White;
            this.cb_invoice_serie_no.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = ((short) (0));
            valueListItem4.DisplayText = "Ekstern";
            valueListItem5.DataValue = ((short) (1));
            valueListItem5.DisplayText = "Intern";
            this.cb_invoice_serie_no.Items.AddRange(new ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.cb_invoice_serie_no.LimitToList = true;
            this.cb_invoice_serie_no.Location = new System.Drawing.Point(96, 21);
            this.cb_invoice_serie_no.Name = "cb_invoice_serie_no";
            this.cb_invoice_serie_no.ReadOnly = true;
            this.cb_invoice_serie_no.Size = new System.Drawing.Size(135, 21);
            this.cb_invoice_serie_no.TabIndex = 30;
            this.cb_invoice_serie_no.Tag = "Faktura nummerserie";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColorInternal = System.Drawing.Color.Transparent;
            this.label52.Location = new System.Drawing.Point(6, 52);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(75, 14);
            this.label52.TabIndex = 650;
            this.label52.Text = "Rapportlayout";
            // 
            // gbMoreSettings
            // 
            this.gbMoreSettings.Controls.Add(this.label64);
            this.gbMoreSettings.Controls.Add(this.rbIs_use_for_template);
            this.gbMoreSettings.Controls.Add(this.rbIs_active);
            this.gbMoreSettings.Controls.Add(this.label62);
            this.gbMoreSettings.Location = new System.Drawing.Point(5, 12);
            this.gbMoreSettings.Name = "gbMoreSettings";
            this.gbMoreSettings.Size = new System.Drawing.Size(291, 65);
            this.gbMoreSettings.TabIndex = 40;
            this.gbMoreSettings.Text = "Opsætning";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColorInternal = System.Drawing.Color.Transparent;
            this.label64.Location = new System.Drawing.Point(8, 44);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(139, 14);
            this.label64.TabIndex = 651;
            this.label64.Text = "Brug debitor som skabelon";
            //
            // rbIs_use_for_template
            //
            this.rbIs_use_for_template.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbIs_use_for_template.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbIs_use_for_template.Enabled = false;
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Ja";
            valueListItem7.DataValue = 0;
            valueListItem7.DisplayText = "Nej";
            this.rbIs_use_for_template.Items.AddRange(new ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this.rbIs_use_for_template.Location = new System.Drawing.Point(207, 44);
            this.rbIs_use_for_template.Name = "rbIs_use_for_template";
            this.rbIs_use_for_template.Size = new System.Drawing.Size(77, 15);
            this.rbIs_use_for_template.TabIndex = 20;
            //
            // rbIs_active
            //
            this.rbIs_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbIs_active.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbIs_active.Enabled = false;
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "Ja";
            valueListItem9.DataValue = 0;
            valueListItem9.DisplayText = "Nej";
            this.rbIs_active.Items.AddRange(new ValueListItem[] {
            valueListItem8,
            valueListItem9});
            this.rbIs_active.Location = new System.Drawing.Point(207, 22);
            this.rbIs_active.Name = "rbIs_active";
            this.rbIs_active.Size = new System.Drawing.Size(77, 15);
            this.rbIs_active.TabIndex = 10;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 22);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(149, 14);
            this.label62.TabIndex = 677;
            this.label62.Text = "Aktiv (Er denne debitor aktiv)";
            // 
            // gb_line_typing
            // 
            this.gb_line_typing.Controls.Add(this.label61);
            this.gb_line_typing.Controls.Add(this.label60);
            this.gb_line_typing.Controls.Add(this.eInclMoms);
            this.gb_line_typing.Location = new System.Drawing.Point(5, 169);
            this.gb_line_typing.Name = "gb_line_typing";
            this.gb_line_typing.Size = new System.Drawing.Size(291, 81);
            this.gb_line_typing.TabIndex = 60;
            this.gb_line_typing.Text = "Linje indtastning";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColorInternal = System.Drawing.Color.Transparent;
            this.label61.Location = new System.Drawing.Point(6, 51);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(62, 14);
            this.label61.TabIndex = 651;
            this.label61.Text = "Salgsordre:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColorInternal = System.Drawing.Color.Transparent;
            this.label60.Location = new System.Drawing.Point(6, 22);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(162, 14);
            this.label60.TabIndex = 650;
            this.label60.Text = "Indtastning af priser på linjerne.";
            // 
            // eInclMoms
            // 
            this.eInclMoms.AutoSize = true;
            this.eInclMoms.Enabled = false;
            this.eInclMoms.Location = new System.Drawing.Point(74, 50);
            this.eInclMoms.Name = "eInclMoms";
            this.eInclMoms.RightToLeft = RightToLeft.No;
            this.eInclMoms.Size = new System.Drawing.Size(76, 17);
            this.eInclMoms.TabIndex = 50;
            this.eInclMoms.Tag = "Generalt - Inkl. moms";
            this.eInclMoms.Text = "Inkl. moms";
            //
            // ultraTabPageControl6
            //
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1632, 947);
            //
            // ultraTabPageControl5
            //
            this.ultraTabPageControl5.Controls.Add(this.grid_notes);
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1632, 947);
            //
            // grid_notes
            //
            this.grid_notes.AllowDrop = true;
            this.grid_notes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_notes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_notes.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
            this.grid_notes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_notes.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_notes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_notes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grid_notes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.grid_notes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_notes.DisplayLayout.Override.CellPadding = 0;
            this.grid_notes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance2.TextHAlignAsString = "Left";
            this.grid_notes.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.grid_notes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_notes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grid_notes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grid_notes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid_notes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_notes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_notes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_notes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_notes.Dock = DockStyle.Fill;
            this.grid_notes.Location = new System.Drawing.Point(0, 0);
            this.grid_notes.Name = "grid_notes";
            this.grid_notes.Size = new System.Drawing.Size(1632, 837);
            this.grid_notes.TabIndex = 21;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_notes_KeyDown);
            //
            // ultraGroupBox1
            //
            this.ultraGroupBox1.Controls.Add(this.tbx_full_text);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 837);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1632, 110);
            this.ultraGroupBox1.TabIndex = 8;
            //
            // tbx_full_text
            //
            this.tbx_full_text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbx_full_text.Location = new System.Drawing.Point(6, 6);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1620, 98);
            this.tbx_full_text.TabIndex = 10;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            //
            // ultraTabPageControl7
            //
            this.ultraTabPageControl7.Controls.Add(this.PnlTexts);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(1632, 947);
            //
            // PnlTexts
            //
            this.PnlTexts.ClientArea.Controls.Add(this.Gb10Texts);
            this.PnlTexts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlTexts.Location = new System.Drawing.Point(0, 0);
            this.PnlTexts.Name = "PnlTexts";
            this.PnlTexts.Size = new System.Drawing.Size(1632, 947);
            this.PnlTexts.TabIndex = 0;
            //
            // Gb10Texts
            //
            this.Gb10Texts.Controls.Add(this.TblTexts);
            this.Gb10Texts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Gb10Texts.Location = new System.Drawing.Point(0, 0);
            this.Gb10Texts.Name = "Gb10Texts";
            this.Gb10Texts.Size = new System.Drawing.Size(1632, 947);
            this.Gb10Texts.TabIndex = 653;
            this.Gb10Texts.Text = "Tekster";
            //
            // TblTexts
            //
            this.TblTexts.ColumnCount = 5;
            this.TblTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblTexts.Controls.Add(this.PnlText09, 4, 1);
            this.TblTexts.Controls.Add(this.PnlText08, 3, 1);
            this.TblTexts.Controls.Add(this.PnlText07, 2, 1);
            this.TblTexts.Controls.Add(this.PnlText06, 1, 1);
            this.TblTexts.Controls.Add(this.PnlText05, 0, 1);
            this.TblTexts.Controls.Add(this.PnlText04, 4, 0);
            this.TblTexts.Controls.Add(this.PnlText03, 3, 0);
            this.TblTexts.Controls.Add(this.PnlText02, 2, 0);
            this.TblTexts.Controls.Add(this.PnlText00, 0, 0);
            this.TblTexts.Controls.Add(this.PnlText01, 1, 0);
            this.TblTexts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TblTexts.Location = new System.Drawing.Point(3, 16);
            this.TblTexts.Name = "TblTexts";
            this.TblTexts.RowCount = 2;
            this.TblTexts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblTexts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblTexts.Size = new System.Drawing.Size(1626, 928);
            this.TblTexts.TabIndex = 1;
            //
            // PnlText09
            //
            this.PnlText09.ClientArea.Controls.Add(this.TbxText09);
            this.PnlText09.ClientArea.Controls.Add(this.LblText09);
            this.PnlText09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText09.Location = new System.Drawing.Point(1305, 469);
            this.PnlText09.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText09.Name = "PnlText09";
            this.PnlText09.Size = new System.Drawing.Size(316, 454);
            this.PnlText09.TabIndex = 100;
            //
            // TbxText09
            //
            this.TbxText09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText09.Location = new System.Drawing.Point(0, 14);
            this.TbxText09.Multiline = true;
            this.TbxText09.Name = "TbxText09";
            this.TbxText09.ReadOnly = true;
            this.TbxText09.Size = new System.Drawing.Size(316, 440);
            this.TbxText09.TabIndex = 100;
            this.TbxText09.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText09
            //
            this.LblText09.AutoSize = true;
            this.LblText09.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText09.Location = new System.Drawing.Point(0, 0);
            this.LblText09.Name = "LblText09";
            this.LblText09.Size = new System.Drawing.Size(316, 14);
            this.LblText09.TabIndex = 609;
            this.LblText09.Text = "Tekst9";
            //
            // PnlText08
            //
            this.PnlText08.ClientArea.Controls.Add(this.TbxText08);
            this.PnlText08.ClientArea.Controls.Add(this.LblText08);
            this.PnlText08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText08.Location = new System.Drawing.Point(980, 469);
            this.PnlText08.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText08.Name = "PnlText08";
            this.PnlText08.Size = new System.Drawing.Size(315, 454);
            this.PnlText08.TabIndex = 90;
            //
            // TbxText08
            //
            this.TbxText08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText08.Location = new System.Drawing.Point(0, 14);
            this.TbxText08.Multiline = true;
            this.TbxText08.Name = "TbxText08";
            this.TbxText08.ReadOnly = true;
            this.TbxText08.Size = new System.Drawing.Size(315, 440);
            this.TbxText08.TabIndex = 90;
            this.TbxText08.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText08
            //
            this.LblText08.AutoSize = true;
            this.LblText08.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText08.Location = new System.Drawing.Point(0, 0);
            this.LblText08.Name = "LblText08";
            this.LblText08.Size = new System.Drawing.Size(315, 14);
            this.LblText08.TabIndex = 609;
            this.LblText08.Text = "Tekst8";
            //
            // PnlText07
            //
            this.PnlText07.ClientArea.Controls.Add(this.TbxText07);
            this.PnlText07.ClientArea.Controls.Add(this.LblText07);
            this.PnlText07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText07.Location = new System.Drawing.Point(655, 469);
            this.PnlText07.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText07.Name = "PnlText07";
            this.PnlText07.Size = new System.Drawing.Size(315, 454);
            this.PnlText07.TabIndex = 80;
            //
            // TbxText07
            //
            this.TbxText07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText07.Location = new System.Drawing.Point(0, 14);
            this.TbxText07.Multiline = true;
            this.TbxText07.Name = "TbxText07";
            this.TbxText07.ReadOnly = true;
            this.TbxText07.Size = new System.Drawing.Size(315, 440);
            this.TbxText07.TabIndex = 80;
            this.TbxText07.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText07
            //
            this.LblText07.AutoSize = true;
            this.LblText07.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText07.Location = new System.Drawing.Point(0, 0);
            this.LblText07.Name = "LblText07";
            this.LblText07.Size = new System.Drawing.Size(315, 14);
            this.LblText07.TabIndex = 609;
            this.LblText07.Text = "Tekst7";
            //
            // PnlText06
            //
            this.PnlText06.ClientArea.Controls.Add(this.TbxText06);
            this.PnlText06.ClientArea.Controls.Add(this.LblText06);
            this.PnlText06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText06.Location = new System.Drawing.Point(330, 469);
            this.PnlText06.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText06.Name = "PnlText06";
            this.PnlText06.Size = new System.Drawing.Size(315, 454);
            this.PnlText06.TabIndex = 70;
            //
            // TbxText06
            //
            this.TbxText06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText06.Location = new System.Drawing.Point(0, 14);
            this.TbxText06.Multiline = true;
            this.TbxText06.Name = "TbxText06";
            this.TbxText06.ReadOnly = true;
            this.TbxText06.Size = new System.Drawing.Size(315, 440);
            this.TbxText06.TabIndex = 70;
            this.TbxText06.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText06
            //
            this.LblText06.AutoSize = true;
            this.LblText06.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText06.Location = new System.Drawing.Point(0, 0);
            this.LblText06.Name = "LblText06";
            this.LblText06.Size = new System.Drawing.Size(315, 14);
            this.LblText06.TabIndex = 609;
            this.LblText06.Text = "Tekst6";
            //
            // PnlText05
            //
            this.PnlText05.ClientArea.Controls.Add(this.TbxText05);
            this.PnlText05.ClientArea.Controls.Add(this.LblText05);
            this.PnlText05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText05.Location = new System.Drawing.Point(5, 469);
            this.PnlText05.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText05.Name = "PnlText05";
            this.PnlText05.Size = new System.Drawing.Size(315, 454);
            this.PnlText05.TabIndex = 60;
            //
            // TbxText05
            //
            this.TbxText05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText05.Location = new System.Drawing.Point(0, 14);
            this.TbxText05.Multiline = true;
            this.TbxText05.Name = "TbxText05";
            this.TbxText05.ReadOnly = true;
            this.TbxText05.Size = new System.Drawing.Size(315, 440);
            this.TbxText05.TabIndex = 60;
            this.TbxText05.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText05
            //
            this.LblText05.AutoSize = true;
            this.LblText05.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText05.Location = new System.Drawing.Point(0, 0);
            this.LblText05.Name = "LblText05";
            this.LblText05.Size = new System.Drawing.Size(315, 14);
            this.LblText05.TabIndex = 609;
            this.LblText05.Text = "Tekst5";
            //
            // PnlText04
            //
            this.PnlText04.ClientArea.Controls.Add(this.TbxText04);
            this.PnlText04.ClientArea.Controls.Add(this.LblText04);
            this.PnlText04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText04.Location = new System.Drawing.Point(1305, 5);
            this.PnlText04.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText04.Name = "PnlText04";
            this.PnlText04.Size = new System.Drawing.Size(316, 454);
            this.PnlText04.TabIndex = 50;
            //
            // TbxText04
            //
            this.TbxText04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText04.Location = new System.Drawing.Point(0, 14);
            this.TbxText04.Multiline = true;
            this.TbxText04.Name = "TbxText04";
            this.TbxText04.ReadOnly = true;
            this.TbxText04.Size = new System.Drawing.Size(316, 440);
            this.TbxText04.TabIndex = 50;
            this.TbxText04.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText04
            //
            this.LblText04.AutoSize = true;
            this.LblText04.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText04.Location = new System.Drawing.Point(0, 0);
            this.LblText04.Name = "LblText04";
            this.LblText04.Size = new System.Drawing.Size(316, 14);
            this.LblText04.TabIndex = 609;
            this.LblText04.Text = "Tekst4";
            //
            // PnlText03
            //
            this.PnlText03.ClientArea.Controls.Add(this.TbxText03);
            this.PnlText03.ClientArea.Controls.Add(this.LblText03);
            this.PnlText03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText03.Location = new System.Drawing.Point(980, 5);
            this.PnlText03.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText03.Name = "PnlText03";
            this.PnlText03.Size = new System.Drawing.Size(315, 454);
            this.PnlText03.TabIndex = 40;
            //
            // TbxText03
            //
            this.TbxText03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText03.Location = new System.Drawing.Point(0, 14);
            this.TbxText03.Multiline = true;
            this.TbxText03.Name = "TbxText03";
            this.TbxText03.ReadOnly = true;
            this.TbxText03.Size = new System.Drawing.Size(315, 440);
            this.TbxText03.TabIndex = 40;
            this.TbxText03.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText03
            //
            this.LblText03.AutoSize = true;
            this.LblText03.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText03.Location = new System.Drawing.Point(0, 0);
            this.LblText03.Name = "LblText03";
            this.LblText03.Size = new System.Drawing.Size(315, 14);
            this.LblText03.TabIndex = 609;
            this.LblText03.Text = "Tekst3";
            //
            // PnlText02
            //
            this.PnlText02.ClientArea.Controls.Add(this.TbxText02);
            this.PnlText02.ClientArea.Controls.Add(this.LblText02);
            this.PnlText02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText02.Location = new System.Drawing.Point(655, 5);
            this.PnlText02.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText02.Name = "PnlText02";
            this.PnlText02.Size = new System.Drawing.Size(315, 454);
            this.PnlText02.TabIndex = 30;
            //
            // TbxText02
            //
            this.TbxText02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText02.Location = new System.Drawing.Point(0, 14);
            this.TbxText02.Multiline = true;
            this.TbxText02.Name = "TbxText02";
            this.TbxText02.ReadOnly = true;
            this.TbxText02.Size = new System.Drawing.Size(315, 440);
            this.TbxText02.TabIndex = 30;
            this.TbxText02.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText02
            //
            this.LblText02.AutoSize = true;
            this.LblText02.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText02.Location = new System.Drawing.Point(0, 0);
            this.LblText02.Name = "LblText02";
            this.LblText02.Size = new System.Drawing.Size(315, 14);
            this.LblText02.TabIndex = 609;
            this.LblText02.Text = "Tekst2";
            //
            // PnlText00
            //
            this.PnlText00.ClientArea.Controls.Add(this.TbxText00);
            this.PnlText00.ClientArea.Controls.Add(this.LblText00);
            this.PnlText00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText00.Location = new System.Drawing.Point(5, 5);
            this.PnlText00.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText00.Name = "PnlText00";
            this.PnlText00.Size = new System.Drawing.Size(315, 454);
            this.PnlText00.TabIndex = 10;
            //
            // TbxText00
            //
            this.TbxText00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText00.Location = new System.Drawing.Point(0, 14);
            this.TbxText00.Multiline = true;
            this.TbxText00.Name = "TbxText00";
            this.TbxText00.ReadOnly = true;
            this.TbxText00.Size = new System.Drawing.Size(315, 440);
            this.TbxText00.TabIndex = 10;
            this.TbxText00.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText00
            //
            this.LblText00.AutoSize = true;
            this.LblText00.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText00.Location = new System.Drawing.Point(0, 0);
            this.LblText00.Name = "LblText00";
            this.LblText00.Size = new System.Drawing.Size(315, 14);
            this.LblText00.TabIndex = 609;
            this.LblText00.Text = "Tekst0";
            //
            // PnlText01
            //
            this.PnlText01.ClientArea.Controls.Add(this.TbxText01);
            this.PnlText01.ClientArea.Controls.Add(this.LblText01);
            this.PnlText01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlText01.Location = new System.Drawing.Point(330, 5);
            this.PnlText01.Margin = new System.Windows.Forms.Padding(5);
            this.PnlText01.Name = "PnlText01";
            this.PnlText01.Size = new System.Drawing.Size(315, 454);
            this.PnlText01.TabIndex = 20;
            //
            // TbxText01
            //
            this.TbxText01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxText01.Location = new System.Drawing.Point(0, 14);
            this.TbxText01.Multiline = true;
            this.TbxText01.Name = "TbxText01";
            this.TbxText01.ReadOnly = true;
            this.TbxText01.Size = new System.Drawing.Size(315, 440);
            this.TbxText01.TabIndex = 20;
            this.TbxText01.Tag = "Generalt - Kassekladde linje tekst";
            //
            // LblText01
            //
            this.LblText01.AutoSize = true;
            this.LblText01.Dock = System.Windows.Forms.DockStyle.Top;
            this.LblText01.Location = new System.Drawing.Point(0, 0);
            this.LblText01.Name = "LblText01";
            this.LblText01.Size = new System.Drawing.Size(315, 14);
            this.LblText01.TabIndex = 609;
            this.LblText01.Text = "Tekst1";
            //
            // label40
            //
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 23);
            this.label40.TabIndex = 0;
            //
            // label39
            //
            this.label39.Location = new System.Drawing.Point(0, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(100, 23);
            this.label39.TabIndex = 0;
            //
            // label38
            //
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 23);
            this.label38.TabIndex = 0;
            //
            // label37
            //
            this.label37.Location = new System.Drawing.Point(0, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 23);
            this.label37.TabIndex = 0;
            //
            // label36
            //
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 23);
            this.label36.TabIndex = 0;
            //
            // label35
            //
            this.label35.Location = new System.Drawing.Point(0, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 23);
            this.label35.TabIndex = 0;
            //
            // label34
            //
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 23);
            this.label34.TabIndex = 0;
            //
            // label33
            //
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 23);
            this.label33.TabIndex = 0;
            //
            // label32
            //
            this.label32.Location = new System.Drawing.Point(0, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 23);
            this.label32.TabIndex = 0;
            //
            // label29
            //
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 23);
            this.label29.TabIndex = 0;
            //
            // label30
            //
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 23);
            this.label30.TabIndex = 0;
            //
            // label28
            //
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 23);
            this.label28.TabIndex = 0;
            //
            // label27
            //
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 23);
            this.label27.TabIndex = 0;
            //
            // label26
            //
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 23);
            this.label26.TabIndex = 0;
            //
            // label24
            //
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 23);
            this.label24.TabIndex = 0;
            //
            // label23
            //
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(100, 23);
            this.label23.TabIndex = 0;
            //
            // label22
            //
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 23);
            this.label22.TabIndex = 0;
            //
            // _Debitorkartotek_Toolbars_Dock_Area_Top
            //
            this._Debitorkartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Debitorkartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Debitorkartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Debitorkartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Debitorkartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Debitorkartotek_Toolbars_Dock_Area_Top.Name = "_Debitorkartotek_Toolbars_Dock_Area_Top";
            this._Debitorkartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1862, 55);
            this._Debitorkartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // ultraToolbarsManager1
            //
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            //
            // buttonTool1
            //
            buttonTool1.SharedProps.Caption = "Opret";
            //
            // buttonTool2
            //
            buttonTool2.SharedProps.Caption = "Ret";
            //
            // buttonTool3
            //
            buttonTool3.SharedProps.Caption = "Gem";
            //
            // buttonTool4
            //
            buttonTool4.SharedProps.Caption = "Slet";
            //
            // toolbarsManager
            //
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            //
            // _Debitorkartotek_Toolbars_Dock_Area_Bottom
            //
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1028);
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.Name = "_Debitorkartotek_Toolbars_Dock_Area_Bottom";
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1862, 8);
            this._Debitorkartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // _Debitorkartotek_Toolbars_Dock_Area_Left
            //
            this._Debitorkartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Debitorkartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Debitorkartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Debitorkartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Debitorkartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Debitorkartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Debitorkartotek_Toolbars_Dock_Area_Left.Name = "_Debitorkartotek_Toolbars_Dock_Area_Left";
            this._Debitorkartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 973);
            this._Debitorkartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // _Debitorkartotek_Toolbars_Dock_Area_Right
            //
            this._Debitorkartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Debitorkartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Debitorkartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Debitorkartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Debitorkartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Debitorkartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1854, 55);
            this._Debitorkartotek_Toolbars_Dock_Area_Right.Name = "_Debitorkartotek_Toolbars_Dock_Area_Right";
            this._Debitorkartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 973);
            this._Debitorkartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // mcTab
            //
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Controls.Add(this.ultraTabPageControl7);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.mcTab.Size = new System.Drawing.Size(1636, 973);
            this.mcTab.TabIndex = 2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab1.ToolTipText = "ctrl+1";
            ultraTab2.Key = "general";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab2.ToolTipText = "ctrl+2";
            ultraTab3.Key = "entries";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Poster";
            ultraTab3.ToolTipText = "ctrl+3";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Indstillinger";
            ultraTab4.ToolTipText = "ctrl+4";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Email-adr";
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Noter";
            ultraTab6.ToolTipText = "ctrl+5";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Tekster";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            //
            // ultraTabSharedControlsPage1
            //
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            //
            // ultraTabSharedControlsPage2
            //
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1632, 947);
            //
            // MedlemsKartotek_Fill_Panel
            //
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.Local_menu_splitter);
            this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.MedlemsKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MedlemsKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MedlemsKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.MedlemsKartotek_Fill_Panel.Name = "MedlemsKartotek_Fill_Panel";
            this.MedlemsKartotek_Fill_Panel.Size = new System.Drawing.Size(1846, 973);
            this.MedlemsKartotek_Fill_Panel.TabIndex = 13;
            //
            // Local_menu_splitter
            //
            this.Local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.Local_menu_splitter.ButtonExtent = 100;
            this.Local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
        }
    }
}
