using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Opgaver
{
   public partial class ProjListe : System.Windows.Forms.Form
   {
        /// <summary>
        /// Billing, EAN and lock fields start read-only or disabled; bilags type accepts only its
        /// six listed items.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();

            ((System.Windows.Forms.Control)cb_proj_Forfald).TabIndex = 1023;
            cb_proj_Forfald.Value = new System.DateTime(2013, 9, 28, 0, 0, 0, 0);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(798, 49);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(39, 13);
            this.label87.TabIndex = 1020;
            this.label87.Text = "Forfald";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(531, 24);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(67, 13);
            this.label83.TabIndex = 1019;
            this.label83.Text = "Print faktura:";
            // 
            // cb_proj_PrintFak
            // 
            this.cb_proj_PrintFak.AutoSize = true;
            this.cb_proj_PrintFak.Location = new System.Drawing.Point(598, 25);
            this.cb_proj_PrintFak.Name = "cb_proj_PrintFak";
            this.cb_proj_PrintFak.Size = new System.Drawing.Size(15, 14);
            this.cb_proj_PrintFak.TabIndex = 1016;
            this.cb_proj_PrintFak.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(624, 24);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(59, 13);
            this.label84.TabIndex = 1018;
            this.label84.Text = "E - faktura:";
            // 
            // cb_proj_EFak
            // 
            this.cb_proj_EFak.AutoSize = true;
            this.cb_proj_EFak.Location = new System.Drawing.Point(683, 25);
            this.cb_proj_EFak.Name = "cb_proj_EFak";
            this.cb_proj_EFak.Size = new System.Drawing.Size(15, 14);
            this.cb_proj_EFak.TabIndex = 1017;
            this.cb_proj_EFak.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(531, 101);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(65, 13);
            this.label81.TabIndex = 1015;
            this.label81.Text = "Finanskonto";
            // 
            // tb_proj_EanFinKonto
            // 
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).AccessibleName = "";
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            appearance17.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_EanFinKonto).Appearance = appearance17;
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).Enabled = false;
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).Location = new System.Drawing.Point(607, 96);
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).Name = "tb_proj_EanFinKonto";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_EanFinKonto).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_EanFinKonto).TabIndex = 1012;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(531, 126);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(53, 13);
            this.label82.TabIndex = 1014;
            this.label82.Text = "Kunderef.";
            // 
            // tb_proj_KundeRef
            // 
            ((System.Windows.Forms.Control)tb_proj_KundeRef).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_KundeRef).AccessibleName = "";
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_KundeRef).Appearance = appearance18;
            ((System.Windows.Forms.Control)tb_proj_KundeRef).Enabled = false;
            ((System.Windows.Forms.Control)tb_proj_KundeRef).Location = new System.Drawing.Point(607, 121);
            ((System.Windows.Forms.Control)tb_proj_KundeRef).Name = "tb_proj_KundeRef";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_KundeRef).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_KundeRef).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_KundeRef).TabIndex = 1013;
            // 
            // tb_proj_OrdreReference
            // 
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).AccessibleName = "";
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.ForeColor = System.Drawing.Color.Black;
            appearance30.ForeColorDisabled = System.Drawing.Color.Black;
            appearance30.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_OrdreReference).Appearance = appearance30;
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).Enabled = false;
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).Location = new System.Drawing.Point(339, 96);
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).Name = "tb_proj_OrdreReference";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_OrdreReference).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_OrdreReference).TabIndex = 1011;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(259, 100);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(52, 13);
            this.label80.TabIndex = 1010;
            this.label80.Text = "Vores ref.";
            // 
            // tb_proj_FakLand
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakLand).Appearance = appearance31;
            ((System.Windows.Forms.Control)tb_proj_FakLand).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakLand).Location = new System.Drawing.Point(67, 171);
            ((System.Windows.Forms.Control)tb_proj_FakLand).Name = "tb_proj_FakLand";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakLand).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakLand).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_FakLand).TabIndex = 1008;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 175);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(31, 13);
            this.label79.TabIndex = 1009;
            this.label79.Text = "Land";
            // 
            // cb_proj_LinjeArter
            // 
            this.cb_proj_LinjeArter.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Appearance = appearance32;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.ActiveRowAppearance = appearance37;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.CellAppearance = appearance39;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.HeaderAppearance = appearance41;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.RowAppearance = appearance42;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_LinjeArter).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).Location = new System.Drawing.Point(1119, 106);
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).Name = "cb_proj_LinjeArter";
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).Size = new System.Drawing.Size(41, 22);
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).TabIndex = 1007;
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).Text = "cbFinansKonto";
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).Visible = false;
            this.cb_proj_LinjeArter.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_proj_LinjeArter_InitializeLayout);
            ((System.Windows.Forms.Control)cb_proj_LinjeArter).TextChanged += new System.EventHandler(this.cb_proj_LinjeArter_TextChanged);
            // 
            // cb_proj_BilagsType
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            appearance44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance44.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance44.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)cb_proj_BilagsType).Appearance = appearance44;
            ((System.Windows.Forms.Control)cb_proj_BilagsType).BackColor = System.Drawing.Color.White;
            cb_proj_BilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ((System.Windows.Forms.Control)cb_proj_BilagsType).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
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
            cb_proj_BilagsType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            cb_proj_BilagsType.LimitToList = true;
            ((System.Windows.Forms.Control)cb_proj_BilagsType).Location = new System.Drawing.Point(339, 46);
            ((System.Windows.Forms.Control)cb_proj_BilagsType).Name = "cb_proj_BilagsType";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)cb_proj_BilagsType).ReadOnly = true;
            ((System.Windows.Forms.Control)cb_proj_BilagsType).Size = new System.Drawing.Size(180, 21);
            cb_proj_BilagsType.SyncWithCurrencyManager = true;
            ((System.Windows.Forms.Control)cb_proj_BilagsType).TabIndex = 1006;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(259, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 1005;
            this.label10.Text = "Bilags type";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 1004;
            this.label8.Text = "Bilags nr";
            // 
            // tb_proj_BilagsNr
            // 
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).AccessibleName = "";
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_BilagsNr).Appearance = appearance47;
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).Location = new System.Drawing.Point(339, 71);
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).Name = "tb_proj_BilagsNr";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_BilagsNr).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_BilagsNr).TabIndex = 1002;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(798, 100);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(39, 13);
            this.label41.TabIndex = 1001;
            this.label41.Text = "Låst af";
            // 
            // tb_proj_Alfa1
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_Alfa1).Appearance = appearance48;
            ((System.Windows.Forms.Control)tb_proj_Alfa1).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_Alfa1).Location = new System.Drawing.Point(339, 171);
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_Alfa1).MaxLength = 40;
            ((System.Windows.Forms.Control)tb_proj_Alfa1).Name = "tb_proj_Alfa1";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_Alfa1).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_Alfa1).Size = new System.Drawing.Size(448, 21);
            ((System.Windows.Forms.Control)tb_proj_Alfa1).TabIndex = 30;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(259, 175);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 13);
            this.label39.TabIndex = 112;
            this.label39.Text = "Ordrettekst";
            // 
            // tb_proj_Rabatblb
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.BackColorDisabled = System.Drawing.Color.White;
            appearance49.FontData.BoldAsString = "False";
            appearance49.ForeColorDisabled = System.Drawing.Color.Black;
            appearance49.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_Rabatblb).Appearance = appearance49;
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_Rabatblb).BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Enabled = false;
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Location = new System.Drawing.Point(860, 126);
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Name = "tb_proj_Rabatblb";
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Size = new System.Drawing.Size(88, 19);
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).TabIndex = 180;
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).TabStop = false;
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Text = "0.00";
            ((System.Windows.Forms.Control)tb_proj_Rabatblb).Visible = false;
            // 
            // tb_proj_PDFMail
            // 
            ((System.Windows.Forms.Control)tb_proj_PDFMail).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_PDFMail).AccessibleName = "";
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_PDFMail).Appearance = appearance50;
            ((System.Windows.Forms.Control)tb_proj_PDFMail).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_PDFMail).Location = new System.Drawing.Point(607, 146);
            ((System.Windows.Forms.Control)tb_proj_PDFMail).Name = "tb_proj_PDFMail";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_PDFMail).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_PDFMail).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_PDFMail).TabIndex = 100;
            // 
            // tb_proj_LockedBy
            // 
            ((System.Windows.Forms.Control)tb_proj_LockedBy).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_LockedBy).AccessibleName = "";
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.BackColorDisabled = System.Drawing.Color.White;
            appearance51.FontData.ItalicAsString = "True";
            appearance51.ForeColor = System.Drawing.Color.Red;
            appearance51.ForeColorDisabled = System.Drawing.Color.Red;
            appearance51.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_LockedBy).Appearance = appearance51;
            ((System.Windows.Forms.Control)tb_proj_LockedBy).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_LockedBy).Enabled = false;
            ((System.Windows.Forms.Control)tb_proj_LockedBy).Location = new System.Drawing.Point(860, 96);
            ((System.Windows.Forms.Control)tb_proj_LockedBy).Name = "tb_proj_LockedBy";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_LockedBy).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_LockedBy).Size = new System.Drawing.Size(88, 21);
            ((System.Windows.Forms.Control)tb_proj_LockedBy).TabIndex = 40;
            // 
            // cb_proj_PrisKode
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColorDisabled = System.Drawing.Color.White;
            appearance53.ForeColor = System.Drawing.Color.Black;
            appearance53.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_PrisKode.Appearance = appearance53;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Appearance = appearance55;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance57.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance57.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.GroupByBox.Appearance = appearance57;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.GroupByBox.PromptAppearance = appearance61;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.MaxRowScrollRegions = 1;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.ActiveCellAppearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Highlight;
            appearance88.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.ActiveRowAppearance = appearance88;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.CardAreaAppearance = appearance89;
            appearance90.BorderColor = System.Drawing.Color.Silver;
            appearance90.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.CellAppearance = appearance90;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance93.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.HeaderAppearance = appearance93;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.RowAppearance = appearance95;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.Override.TemplateAddRowAppearance = appearance97;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_PrisKode).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((System.Windows.Forms.Control)cb_proj_PrisKode).Location = new System.Drawing.Point(339, 146);
            ((System.Windows.Forms.Control)cb_proj_PrisKode).Name = "cb_proj_PrisKode";
            this.cb_proj_PrisKode.ReadOnly = true;
            ((System.Windows.Forms.Control)cb_proj_PrisKode).Size = new System.Drawing.Size(180, 22);
            ((System.Windows.Forms.Control)cb_proj_PrisKode).TabIndex = 150;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(259, 150);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 13);
            this.label25.TabIndex = 105;
            this.label25.Text = "Priskode (Salg)";
            // 
            // tb_proj_Eankontakt
            // 
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).AccessibleName = "";
            appearance99.BackColor = System.Drawing.Color.White;
            appearance99.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_Eankontakt).Appearance = appearance99;
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).Location = new System.Drawing.Point(607, 71);
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).Name = "tb_proj_Eankontakt";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_Eankontakt).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_Eankontakt).TabIndex = 130;
            // 
            // tb_proj_EAN
            // 
            ((System.Windows.Forms.Control)tb_proj_EAN).AccessibleDescription = "";
            ((System.Windows.Forms.Control)tb_proj_EAN).AccessibleName = "";
            appearance101.BackColor = System.Drawing.Color.White;
            appearance101.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_EAN).Appearance = appearance101;
            ((System.Windows.Forms.Control)tb_proj_EAN).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_EAN).Location = new System.Drawing.Point(607, 46);
            ((System.Windows.Forms.Control)tb_proj_EAN).Name = "tb_proj_EAN";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_EAN).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_EAN).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_EAN).TabIndex = 120;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(531, 149);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 13);
            this.label38.TabIndex = 94;
            this.label38.Text = "Email";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(707, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 93;
            this.label9.Text = "PDF faktura:";
            // 
            // cb_proj_PDFFak
            // 
            this.cb_proj_PDFFak.AutoSize = true;
            this.cb_proj_PDFFak.Location = new System.Drawing.Point(774, 24);
            this.cb_proj_PDFFak.Name = "cb_proj_PDFFak";
            this.cb_proj_PDFFak.Size = new System.Drawing.Size(15, 14);
            this.cb_proj_PDFFak.TabIndex = 110;
            this.cb_proj_PDFFak.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(531, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 13);
            this.label34.TabIndex = 89;
            this.label34.Text = "EAN Kontakt";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(531, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 13);
            this.label33.TabIndex = 88;
            this.label33.Text = "EAN Nummer";
            // 
            // tb_proj_FakBy
            // 
            appearance111.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakBy).Appearance = appearance111;
            ((System.Windows.Forms.Control)tb_proj_FakBy).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakBy).Location = new System.Drawing.Point(127, 146);
            ((System.Windows.Forms.Control)tb_proj_FakBy).Name = "tb_proj_FakBy";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakBy).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakBy).Size = new System.Drawing.Size(120, 21);
            ((System.Windows.Forms.Control)tb_proj_FakBy).TabIndex = 90;
            // 
            // tb_proj_FakPostNr
            // 
            appearance112.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakPostNr).Appearance = appearance112;
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).Location = new System.Drawing.Point(67, 146);
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).Name = "tb_proj_FakPostNr";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakPostNr).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).Size = new System.Drawing.Size(50, 21);
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).TabIndex = 80;
            ((System.Windows.Forms.Control)tb_proj_FakPostNr).Leave += new System.EventHandler(this.tbFakPostNr_Leave);
            // 
            // tb_proj_FakAdr2
            // 
            appearance113.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakAdr2).Appearance = appearance113;
            ((System.Windows.Forms.Control)tb_proj_FakAdr2).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakAdr2).Location = new System.Drawing.Point(67, 121);
            ((System.Windows.Forms.Control)tb_proj_FakAdr2).Name = "tb_proj_FakAdr2";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakAdr2).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakAdr2).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_FakAdr2).TabIndex = 70;
            // 
            // tb_proj_FakAdr1
            // 
            appearance114.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakAdr1).Appearance = appearance114;
            ((System.Windows.Forms.Control)tb_proj_FakAdr1).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakAdr1).Location = new System.Drawing.Point(67, 96);
            ((System.Windows.Forms.Control)tb_proj_FakAdr1).Name = "tb_proj_FakAdr1";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakAdr1).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakAdr1).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_FakAdr1).TabIndex = 60;
            // 
            // tb_proj_FakAtt
            // 
            appearance115.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakAtt).Appearance = appearance115;
            ((System.Windows.Forms.Control)tb_proj_FakAtt).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakAtt).Location = new System.Drawing.Point(67, 71);
            ((System.Windows.Forms.Control)tb_proj_FakAtt).Name = "tb_proj_FakAtt";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakAtt).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakAtt).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_FakAtt).TabIndex = 50;
            // 
            // tb_proj_FakNavn
            // 
            appearance117.BackColor = System.Drawing.Color.White;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)tb_proj_FakNavn).Appearance = appearance117;
            ((System.Windows.Forms.Control)tb_proj_FakNavn).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Control)tb_proj_FakNavn).Location = new System.Drawing.Point(67, 46);
            ((System.Windows.Forms.Control)tb_proj_FakNavn).Name = "tb_proj_FakNavn";
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)tb_proj_FakNavn).ReadOnly = true;
            ((System.Windows.Forms.Control)tb_proj_FakNavn).Size = new System.Drawing.Size(180, 21);
            ((System.Windows.Forms.Control)tb_proj_FakNavn).TabIndex = 20;
            // 
            // cb_proj_Locked
            // 
            this.cb_proj_Locked.AutoSize = true;
            this.cb_proj_Locked.Enabled = false;
            this.cb_proj_Locked.Location = new System.Drawing.Point(843, 99);
            this.cb_proj_Locked.Name = "cb_proj_Locked";
            this.cb_proj_Locked.Size = new System.Drawing.Size(15, 14);
            this.cb_proj_Locked.TabIndex = 230;
            this.cb_proj_Locked.UseVisualStyleBackColor = true;
            // 
            // cb_proj_Betaling
            // 
            appearance119.BackColor = System.Drawing.Color.White;
            appearance119.BackColorDisabled = System.Drawing.Color.White;
            appearance119.ForeColor = System.Drawing.Color.Black;
            appearance119.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_Betaling.Appearance = appearance119;
            appearance121.BackColor = System.Drawing.SystemColors.Window;
            appearance121.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Appearance = appearance121;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance123.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance123.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance123.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.GroupByBox.Appearance = appearance123;
            appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.GroupByBox.BandLabelAppearance = appearance125;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance135.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance135.BackColor2 = System.Drawing.SystemColors.Control;
            appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance135.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.GroupByBox.PromptAppearance = appearance135;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.MaxRowScrollRegions = 1;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            appearance136.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.ActiveCellAppearance = appearance136;
            appearance137.BackColor = System.Drawing.SystemColors.Highlight;
            appearance137.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.ActiveRowAppearance = appearance137;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance138.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.CardAreaAppearance = appearance138;
            appearance139.BorderColor = System.Drawing.Color.Silver;
            appearance139.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.CellAppearance = appearance139;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.CellPadding = 0;
            appearance141.BackColor = System.Drawing.SystemColors.Control;
            appearance141.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance141.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance141.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance141.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.GroupByRowAppearance = appearance141;
            appearance143.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.HeaderAppearance = appearance143;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            appearance145.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.RowAppearance = appearance145;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance147.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.Override.TemplateAddRowAppearance = appearance147;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_Betaling).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((System.Windows.Forms.Control)cb_proj_Betaling).Location = new System.Drawing.Point(339, 121);
            ((System.Windows.Forms.Control)cb_proj_Betaling).Name = "cb_proj_Betaling";
            this.cb_proj_Betaling.ReadOnly = true;
            ((System.Windows.Forms.Control)cb_proj_Betaling).Size = new System.Drawing.Size(180, 22);
            ((System.Windows.Forms.Control)cb_proj_Betaling).TabIndex = 140;
            // 
            // cb_proj_FakKundeNr
            // 
            appearance149.BackColor = System.Drawing.Color.White;
            appearance149.BackColorDisabled = System.Drawing.Color.White;
            appearance149.ForeColor = System.Drawing.Color.Black;
            appearance149.ForeColorDisabled = System.Drawing.Color.Black;
            this.cb_proj_FakKundeNr.Appearance = appearance149;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Appearance = appearance151;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance161.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance161.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance161.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance161.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.GroupByBox.Appearance = appearance161;
            appearance162.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.GroupByBox.BandLabelAppearance = appearance162;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance163.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance163.BackColor2 = System.Drawing.SystemColors.Control;
            appearance163.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance163.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.GroupByBox.PromptAppearance = appearance163;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.MaxRowScrollRegions = 1;
            appearance164.BackColor = System.Drawing.SystemColors.Window;
            appearance164.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Override.ActiveCellAppearance = appearance164;
            appearance165.BackColor = System.Drawing.SystemColors.Highlight;
            appearance165.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Override.ActiveRowAppearance = appearance165;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance167.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cb_proj_FakKundeNr).DisplayLayout.Override.CardAreaAppearance = appearance167;
        }
    }
}
