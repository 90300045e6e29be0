using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        private void InitializeComponentPart7()
        {
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label17.Location = new System.Drawing.Point(1083, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 42;
            this.label17.Text = "I alt";
            // 
            // tbBundRabatPct
            // 
            this.tbBundRabatPct.Appearance.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Location = new System.Drawing.Point(105, 27);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(60, 21);
            this.tbBundRabatPct.TabIndex = 46;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(102, 11);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 43;
            this.label36.Text = "Slutrabat %";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(1153, 11);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(15, 13);
            this.label37.TabIndex = 44;
            this.label37.Text = "G";
            this.label37.Visible = false;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.grid_notes);
            this.ultraTabPageControl10.Controls.Add(this.tbx_full_text);
            this.ultraTabPageControl10.Enabled = false;
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1538, 711);
            // 
            // grid_notes
            // 
            this.grid_notes.AllowDrop = true;
            this.grid_notes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_notes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_notes.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_notes.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.HideRowSelector;
            this.grid_notes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_notes.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_notes.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_notes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_notes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnTop;
            this.grid_notes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.grid_notes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_notes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_notes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_notes.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grid_notes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_notes.DisplayLayout.Override.CellPadding = 0;
            this.grid_notes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_notes.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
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
            this.grid_notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_notes.Location = new System.Drawing.Point(0, 0);
            this.grid_notes.Name = "grid_notes";
            this.grid_notes.Size = new System.Drawing.Size(1538, 613);
            this.grid_notes.TabIndex = 22;
            this.grid_notes.TabStop = false;
            this.grid_notes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_notes_InitializeLayout);
            this.grid_notes.AfterRowActivate += new System.EventHandler(this.Grid_notes_AfterRowActivate);
            this.grid_notes.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.Grid_notes_AfterRowUpdate);
            this.grid_notes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.Grid_notes_BeforeRowActivate);
            this.grid_notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_notes_KeyDown);
            // 
            // tbx_full_text
            // 
            this.tbx_full_text.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbx_full_text.Location = new System.Drawing.Point(0, 613);
            this.tbx_full_text.Multiline = true;
            this.tbx_full_text.Name = "tbx_full_text";
            this.tbx_full_text.ReadOnly = true;
            this.tbx_full_text.Size = new System.Drawing.Size(1538, 98);
            this.tbx_full_text.TabIndex = 119;
            this.tbx_full_text.Tag = "Generalt - Kassekladde linje tekst";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.GbOverviewWorkHours);
            this.ultraTabPageControl12.Controls.Add(this.GbOverviewOffer);
            this.ultraTabPageControl12.Controls.Add(this.GbOverviewWorkOrder);
            this.ultraTabPageControl12.Enabled = false;
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(1538, 711);
            // 
            // GbOverviewWorkHours
            // 
            this.GbOverviewWorkHours.Controls.Add(this.label125);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursTotalSum);
            this.GbOverviewWorkHours.Controls.Add(this.label124);
            this.GbOverviewWorkHours.Controls.Add(this.label123);
            this.GbOverviewWorkHours.Controls.Add(this.label118);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursSum);
            this.GbOverviewWorkHours.Controls.Add(this.TbxTotalCompletedHoursPct);
            this.GbOverviewWorkHours.Controls.Add(this.TbxCompletedHoursPct);
            this.GbOverviewWorkHours.Controls.Add(this.label117);
            this.GbOverviewWorkHours.Controls.Add(this.TbxRemainingHours02);
            this.GbOverviewWorkHours.Controls.Add(this.label116);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursExtraAdded);
            this.GbOverviewWorkHours.Controls.Add(this.label115);
            this.GbOverviewWorkHours.Controls.Add(this.TbxRemainingHours01);
            this.GbOverviewWorkHours.Controls.Add(this.label114);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursEmployee);
            this.GbOverviewWorkHours.Controls.Add(this.label113);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursCalculated);
            this.GbOverviewWorkHours.Controls.Add(this.label112);
            this.GbOverviewWorkHours.Controls.Add(this.TbxHoursEstimated);
            this.GbOverviewWorkHours.Controls.Add(this.label121);
            this.GbOverviewWorkHours.Controls.Add(this.label122);
            this.GbOverviewWorkHours.Controls.Add(this.label120);
            this.GbOverviewWorkHours.Controls.Add(this.label119);
            this.GbOverviewWorkHours.Location = new System.Drawing.Point(5, 3);
            this.GbOverviewWorkHours.Name = "GbOverviewWorkHours";
            this.GbOverviewWorkHours.Size = new System.Drawing.Size(296, 357);
            this.GbOverviewWorkHours.TabIndex = 5036;
            this.GbOverviewWorkHours.Text = "Timer";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(142, 202);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(41, 13);
            this.label125.TabIndex = 1059;
            this.label125.Text = "I alt +/-";
            // 
            // TbxHoursTotalSum
            // 
            this.TbxHoursTotalSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursTotalSum.Location = new System.Drawing.Point(108, 218);
            this.TbxHoursTotalSum.MaskInput = "{double:-9.2}";
            this.TbxHoursTotalSum.MaxValue = 100000D;
            this.TbxHoursTotalSum.MinValue = -100000D;
            this.TbxHoursTotalSum.Name = "TbxHoursTotalSum";
            this.TbxHoursTotalSum.Nullable = true;
            this.TbxHoursTotalSum.NullText = "0";
            this.TbxHoursTotalSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursTotalSum.PromptChar = ' ';
            this.TbxHoursTotalSum.ReadOnly = true;
            this.TbxHoursTotalSum.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursTotalSum.TabIndex = 1058;
            this.TbxHoursTotalSum.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursTotalSum.TabStop = false;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(250, 44);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(24, 13);
            this.label124.TabIndex = 1057;
            this.label124.Text = "I alt";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(221, 202);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(53, 13);
            this.label123.TabIndex = 1056;
            this.label123.Text = "Udført +/-";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(238, 98);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(36, 13);
            this.label118.TabIndex = 1055;
            this.label118.Text = "Udført";
            // 
            // TbxHoursSum
            // 
            this.TbxHoursSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursSum.Location = new System.Drawing.Point(196, 60);
            this.TbxHoursSum.MaskInput = "{double:-9.2}";
            this.TbxHoursSum.MaxValue = 100000D;
            this.TbxHoursSum.MinValue = -100000D;
            this.TbxHoursSum.Name = "TbxHoursSum";
            this.TbxHoursSum.Nullable = true;
            this.TbxHoursSum.NullText = "0";
            this.TbxHoursSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursSum.PromptChar = ' ';
            this.TbxHoursSum.ReadOnly = true;
            this.TbxHoursSum.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursSum.TabIndex = 30;
            this.TbxHoursSum.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursSum.TabStop = false;
            // 
            // TbxTotalCompletedHoursPct
            // 
            this.TbxTotalCompletedHoursPct.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxTotalCompletedHoursPct.BackColor = System.Drawing.Color.White;
            this.TbxTotalCompletedHoursPct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxTotalCompletedHoursPct.Location = new System.Drawing.Point(211, 218);
            this.TbxTotalCompletedHoursPct.MaskInput = "{double:-9.2}";
            this.TbxTotalCompletedHoursPct.MaxValue = 100000D;
            this.TbxTotalCompletedHoursPct.MinValue = -100000D;
            this.TbxTotalCompletedHoursPct.Name = "TbxTotalCompletedHoursPct";
            this.TbxTotalCompletedHoursPct.Nullable = true;
            this.TbxTotalCompletedHoursPct.NullText = "0";
            this.TbxTotalCompletedHoursPct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxTotalCompletedHoursPct.PromptChar = ' ';
            this.TbxTotalCompletedHoursPct.ReadOnly = true;
            this.TbxTotalCompletedHoursPct.Size = new System.Drawing.Size(60, 23);
            this.TbxTotalCompletedHoursPct.TabIndex = 90;
            this.TbxTotalCompletedHoursPct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxTotalCompletedHoursPct.TabStop = false;
            // 
            // TbxCompletedHoursPct
            // 
            this.TbxCompletedHoursPct.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxCompletedHoursPct.BackColor = System.Drawing.Color.White;
            this.TbxCompletedHoursPct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxCompletedHoursPct.Location = new System.Drawing.Point(211, 114);
            this.TbxCompletedHoursPct.MaskInput = "{double:-9.2}";
            this.TbxCompletedHoursPct.MaxValue = 100000D;
            this.TbxCompletedHoursPct.MinValue = -100000D;
            this.TbxCompletedHoursPct.Name = "TbxCompletedHoursPct";
            this.TbxCompletedHoursPct.Nullable = true;
            this.TbxCompletedHoursPct.NullText = "0";
            this.TbxCompletedHoursPct.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxCompletedHoursPct.PromptChar = ' ';
            this.TbxCompletedHoursPct.ReadOnly = true;
            this.TbxCompletedHoursPct.Size = new System.Drawing.Size(60, 23);
            this.TbxCompletedHoursPct.TabIndex = 60;
            this.TbxCompletedHoursPct.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxCompletedHoursPct.TabStop = false;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(34, 254);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(62, 13);
            this.label117.TabIndex = 1044;
            this.label117.Text = "Resterende";
            // 
            // TbxRemainingHours02
            // 
            this.TbxRemainingHours02.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxRemainingHours02.BackColor = System.Drawing.Color.White;
            this.TbxRemainingHours02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxRemainingHours02.Location = new System.Drawing.Point(18, 269);
            this.TbxRemainingHours02.MaskInput = "{double:-9.2}";
            this.TbxRemainingHours02.MaxValue = 100000D;
            this.TbxRemainingHours02.MinValue = -100000D;
            this.TbxRemainingHours02.Name = "TbxRemainingHours02";
            this.TbxRemainingHours02.Nullable = true;
            this.TbxRemainingHours02.NullText = "0";
            this.TbxRemainingHours02.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxRemainingHours02.PromptChar = ' ';
            this.TbxRemainingHours02.ReadOnly = true;
            this.TbxRemainingHours02.Size = new System.Drawing.Size(75, 23);
            this.TbxRemainingHours02.TabIndex = 80;
            this.TbxRemainingHours02.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxRemainingHours02.TabStop = false;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(75, 202);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(21, 13);
            this.label116.TabIndex = 1042;
            this.label116.Text = "+/-";
            // 
            // TbxHoursExtraAdded
            // 
            this.TbxHoursExtraAdded.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxHoursExtraAdded.BackColor = System.Drawing.Color.White;
            this.TbxHoursExtraAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursExtraAdded.Location = new System.Drawing.Point(18, 218);
            this.TbxHoursExtraAdded.MaskInput = "{double:-9.2}";
            this.TbxHoursExtraAdded.MaxValue = 100000D;
            this.TbxHoursExtraAdded.MinValue = -100000D;
            this.TbxHoursExtraAdded.Name = "TbxHoursExtraAdded";
            this.TbxHoursExtraAdded.Nullable = true;
            this.TbxHoursExtraAdded.NullText = "0";
            this.TbxHoursExtraAdded.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursExtraAdded.PromptChar = ' ';
            this.TbxHoursExtraAdded.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursExtraAdded.TabIndex = 70;
            this.TbxHoursExtraAdded.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursExtraAdded.Leave += new System.EventHandler(this.TbxOverviewsHours_Leave);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(34, 150);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(62, 13);
            this.label115.TabIndex = 1040;
            this.label115.Text = "Til rådighed";
            // 
            // TbxRemainingHours01
            // 
            this.TbxRemainingHours01.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxRemainingHours01.BackColor = System.Drawing.Color.White;
            this.TbxRemainingHours01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxRemainingHours01.Location = new System.Drawing.Point(18, 166);
            this.TbxRemainingHours01.MaskInput = "{double:-9.2}";
            this.TbxRemainingHours01.MaxValue = 100000D;
            this.TbxRemainingHours01.MinValue = -100000D;
            this.TbxRemainingHours01.Name = "TbxRemainingHours01";
            this.TbxRemainingHours01.Nullable = true;
            this.TbxRemainingHours01.NullText = "0";
            this.TbxRemainingHours01.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxRemainingHours01.PromptChar = ' ';
            this.TbxRemainingHours01.ReadOnly = true;
            this.TbxRemainingHours01.Size = new System.Drawing.Size(75, 23);
            this.TbxRemainingHours01.TabIndex = 50;
            this.TbxRemainingHours01.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxRemainingHours01.TabStop = false;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(8, 98);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(88, 13);
            this.label114.TabIndex = 1038;
            this.label114.Text = "Medarbejdertimer";
            // 
            // TbxHoursEmployee
            // 
            this.TbxHoursEmployee.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxHoursEmployee.BackColor = System.Drawing.Color.White;
            this.TbxHoursEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursEmployee.Location = new System.Drawing.Point(18, 114);
            this.TbxHoursEmployee.MaskInput = "{double:-9.2}";
            this.TbxHoursEmployee.MaxValue = 100000D;
            this.TbxHoursEmployee.MinValue = -100000D;
            this.TbxHoursEmployee.Name = "TbxHoursEmployee";
            this.TbxHoursEmployee.Nullable = true;
            this.TbxHoursEmployee.NullText = "0";
            this.TbxHoursEmployee.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursEmployee.PromptChar = ' ';
            this.TbxHoursEmployee.ReadOnly = true;
            this.TbxHoursEmployee.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursEmployee.TabIndex = 40;
            this.TbxHoursEmployee.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursEmployee.TabStop = false;
            this.TbxHoursEmployee.Leave += new System.EventHandler(this.TbxOverviewsHours_Leave);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(143, 44);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(43, 13);
            this.label113.TabIndex = 1036;
            this.label113.Text = "P-Timer";
            // 
            // TbxHoursCalculated
            // 
            this.TbxHoursCalculated.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxHoursCalculated.BackColor = System.Drawing.Color.White;
            this.TbxHoursCalculated.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursCalculated.Location = new System.Drawing.Point(108, 60);
            this.TbxHoursCalculated.MaskInput = "{double:-9.2}";
            this.TbxHoursCalculated.MaxValue = 100000D;
            this.TbxHoursCalculated.MinValue = -100000D;
            this.TbxHoursCalculated.Name = "TbxHoursCalculated";
            this.TbxHoursCalculated.Nullable = true;
            this.TbxHoursCalculated.NullText = "0";
            this.TbxHoursCalculated.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursCalculated.PromptChar = ' ';
            this.TbxHoursCalculated.ReadOnly = true;
            this.TbxHoursCalculated.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursCalculated.TabIndex = 20;
            this.TbxHoursCalculated.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursCalculated.TabStop = false;
            this.TbxHoursCalculated.Leave += new System.EventHandler(this.TbxOverviewsHours_Leave);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(46, 44);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(50, 13);
            this.label112.TabIndex = 1034;
            this.label112.Text = "Estimeret";
            // 
            // TbxHoursEstimated
            // 
            this.TbxHoursEstimated.Appearance.BackColor = System.Drawing.Color.White;
            this.TbxHoursEstimated.BackColor = System.Drawing.Color.White;
            this.TbxHoursEstimated.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbxHoursEstimated.Location = new System.Drawing.Point(18, 60);
            this.TbxHoursEstimated.MaskInput = "{double:-9.2}";
            this.TbxHoursEstimated.MaxValue = 100000D;
            this.TbxHoursEstimated.MinValue = -100000D;
            this.TbxHoursEstimated.Name = "TbxHoursEstimated";
            this.TbxHoursEstimated.Nullable = true;
            this.TbxHoursEstimated.NullText = "0";
            this.TbxHoursEstimated.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.TbxHoursEstimated.PromptChar = ' ';
            this.TbxHoursEstimated.Size = new System.Drawing.Size(75, 23);
            this.TbxHoursEstimated.TabIndex = 10;
            this.TbxHoursEstimated.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.TbxHoursEstimated.Leave += new System.EventHandler(this.TbxOverviewsHours_Leave);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(94, 61);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(13, 13);
            this.label121.TabIndex = 1053;
            this.label121.Text = "+";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(183, 61);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(13, 13);
            this.label122.TabIndex = 1054;
            this.label122.Text = "=";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(197, 223);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(15, 13);
            this.label120.TabIndex = 1050;
            this.label120.Text = "%";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(197, 118);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(15, 13);
            this.label119.TabIndex = 1048;
            this.label119.Text = "%";
            // 
            // GbOverviewOffer
            // 
            this.GbOverviewOffer.Controls.Add(this.label75);
            this.GbOverviewOffer.Controls.Add(this.tb_fixed_price);
            this.GbOverviewOffer.Controls.Add(this.label74);
            this.GbOverviewOffer.Controls.Add(this.tb_material_price);
            this.GbOverviewOffer.Controls.Add(this.tb_ydelser_price);
            this.GbOverviewOffer.Controls.Add(this.label76);
            this.GbOverviewOffer.Location = new System.Drawing.Point(2, 366);
            this.GbOverviewOffer.Name = "GbOverviewOffer";
            this.GbOverviewOffer.Size = new System.Drawing.Size(299, 219);
            this.GbOverviewOffer.TabIndex = 5035;
            this.GbOverviewOffer.Text = "Tilbud";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(13, 33);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(161, 13);
            this.label75.TabIndex = 1032;
            this.label75.Text = "Arbejdsordre vare ( tilbudsbeløb )";
            // 
            // tb_fixed_price
            // 
            this.tb_fixed_price.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_fixed_price.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_fixed_price.Appearance.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.tb_fixed_price.BackColor = System.Drawing.Color.White;
            this.tb_fixed_price.Enabled = false;
            this.tb_fixed_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_fixed_price.Location = new System.Drawing.Point(16, 169);
            this.tb_fixed_price.MaskInput = "{double:9.2}";
            this.tb_fixed_price.Name = "tb_fixed_price";
            this.tb_fixed_price.Nullable = true;
            this.tb_fixed_price.NullText = "0";
            this.tb_fixed_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_fixed_price.PromptChar = ' ';
            this.tb_fixed_price.Size = new System.Drawing.Size(258, 31);
            this.tb_fixed_price.TabIndex = 1029;
            this.tb_fixed_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label74.Location = new System.Drawing.Point(13, 153);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(160, 13);
            this.label74.TabIndex = 1030;
            this.label74.Text = "Arbejdsordre total ( tilbudsbeløb )";
            // 
            // tb_material_price
            // 
            this.tb_material_price.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_material_price.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.tb_material_price.Appearance.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_material_price.BackColor = System.Drawing.Color.White;
            this.tb_material_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_material_price.Location = new System.Drawing.Point(16, 49);
            this.tb_material_price.MaskInput = "{double:9.2}";
            this.tb_material_price.Name = "tb_material_price";
            this.tb_material_price.Nullable = true;
            this.tb_material_price.NullText = "0";
            this.tb_material_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_material_price.PromptChar = ' ';
            this.tb_material_price.Size = new System.Drawing.Size(258, 31);
            this.tb_material_price.TabIndex = 1031;
            this.tb_material_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_material_price.ValueChanged += new System.EventHandler(this.Tb_material_price_ValueChanged);
            this.tb_material_price.Leave += new System.EventHandler(this.Tb_material_price_Leave);
            // 
            // tb_ydelser_price
            // 
            this.tb_ydelser_price.Appearance.BackColor = System.Drawing.Color.White;
            this.tb_ydelser_price.Appearance.ForeColor = System.Drawing.Color.DarkGreen;
            this.tb_ydelser_price.Appearance.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tb_ydelser_price.BackColor = System.Drawing.Color.White;
            this.tb_ydelser_price.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ydelser_price.Location = new System.Drawing.Point(16, 109);
            this.tb_ydelser_price.MaskInput = "{double:9.2}";
            this.tb_ydelser_price.Name = "tb_ydelser_price";
            this.tb_ydelser_price.Nullable = true;
            this.tb_ydelser_price.NullText = "0";
            this.tb_ydelser_price.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_ydelser_price.PromptChar = ' ';
            this.tb_ydelser_price.Size = new System.Drawing.Size(258, 31);
            this.tb_ydelser_price.TabIndex = 1033;
            this.tb_ydelser_price.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_ydelser_price.ValueChanged += new System.EventHandler(this.Tb_ydelser_price_ValueChanged);
            this.tb_ydelser_price.Leave += new System.EventHandler(this.Tb_ydelser_price_Leave);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(13, 93);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(173, 13);
            this.label76.TabIndex = 1034;
            this.label76.Text = "Arbejdsordre ydelser ( tilbudsbeløb )";
            // 
            // GbOverviewWorkOrder
            // 
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel7);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel3);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel6);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel5);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel2);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraPanel4);
            this.GbOverviewWorkOrder.Controls.Add(this.label95);
            this.GbOverviewWorkOrder.Controls.Add(this.label94);
            this.GbOverviewWorkOrder.Controls.Add(this.label93);
            this.GbOverviewWorkOrder.Controls.Add(this.label92);
            this.GbOverviewWorkOrder.Controls.Add(this.label91);
            this.GbOverviewWorkOrder.Controls.Add(this.label90);
            this.GbOverviewWorkOrder.Controls.Add(this.buGenberegn);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansDG);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareDG);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseDG);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor18);
            this.GbOverviewWorkOrder.Controls.Add(this.label89);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoDG);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor8);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansDB);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseDB);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareDB);
            this.GbOverviewWorkOrder.Controls.Add(this.label88);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoDB);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor1);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansCost);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseCost);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareCost);
            this.GbOverviewWorkOrder.Controls.Add(this.label81);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoCost);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor11);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansAfvigelse);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseAfvigelse);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareAfvigelse);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor10);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansSales);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseSales);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareSales);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansAfvProcent);
            this.GbOverviewWorkOrder.Controls.Add(this.label80);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invFinansBudget);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareAfvProcent);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseAfvProcent);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor6);
            this.GbOverviewWorkOrder.Controls.Add(this.ultraNumericEditor3);
            this.GbOverviewWorkOrder.Controls.Add(this.label77);
            this.GbOverviewWorkOrder.Controls.Add(this.label87);
            this.GbOverviewWorkOrder.Controls.Add(this.label86);
            this.GbOverviewWorkOrder.Controls.Add(this.label85);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoAfvProcent);
            this.GbOverviewWorkOrder.Controls.Add(this.label84);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoAfvigelse);
            this.GbOverviewWorkOrder.Controls.Add(this.label83);
            this.GbOverviewWorkOrder.Controls.Add(this.label82);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invYdelseBudget);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoBudget);
            this.GbOverviewWorkOrder.Controls.Add(this.label79);
            this.GbOverviewWorkOrder.Controls.Add(this.tb_invVareBudget);
            this.GbOverviewWorkOrder.Controls.Add(this.tbNettoRealiseret);
            this.GbOverviewWorkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GbOverviewWorkOrder.Location = new System.Drawing.Point(307, 3);
            this.GbOverviewWorkOrder.Name = "GbOverviewWorkOrder";
            this.GbOverviewWorkOrder.Size = new System.Drawing.Size(1210, 357);
            this.GbOverviewWorkOrder.TabIndex = 567;
            this.GbOverviewWorkOrder.Text = "Arbejdsordre";
            // 
            // ultraPanel7
            // 
            this.ultraPanel7.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel7.Location = new System.Drawing.Point(1175, 94);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel7.TabIndex = 1105;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Location = new System.Drawing.Point(741, 94);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel3.TabIndex = 1104;
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel6.Location = new System.Drawing.Point(168, 94);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(2, 178);
            this.ultraPanel6.TabIndex = 1102;
            // 
            // ultraPanel5
            // 
            this.ultraPanel5.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel5.Location = new System.Drawing.Point(910, 113);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel5.TabIndex = 1101;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel2.Location = new System.Drawing.Point(486, 113);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel2.TabIndex = 1099;
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.Appearance.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Location = new System.Drawing.Point(327, 112);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 159);
            this.ultraPanel4.TabIndex = 1098;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.ForeColor = System.Drawing.Color.Magenta;
            this.label95.Location = new System.Drawing.Point(958, 274);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(194, 15);
            this.label95.TabIndex = 1097;
            this.label95.Text = "( Realiseret salg - Realiseret kost )";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.ForeColor = System.Drawing.Color.Magenta;
            this.label94.Location = new System.Drawing.Point(533, 274);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(178, 15);
            this.label94.TabIndex = 1096;
            this.label94.Text = "( Budget salg - Realiseret salg )";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.ForeColor = System.Drawing.Color.Magenta;
            this.label93.Location = new System.Drawing.Point(952, 76);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(194, 15);
            this.label93.TabIndex = 1095;
            this.label93.Text = "( Realiseret salg - Realiseret kost )";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.ForeColor = System.Drawing.Color.Magenta;
            this.label92.Location = new System.Drawing.Point(533, 77);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(178, 15);
            this.label92.TabIndex = 1094;
            this.label92.Text = "( Budget salg - Realiseret salg )";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Location = new System.Drawing.Point(107, 52);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(423, 15);
            this.label91.TabIndex = 1093;
            this.label91.Text = "( Budgettal skal indtastes på fanen [-Bilag (Opgave)-] [-Faktura oplysninger-] )" +
    "";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Location = new System.Drawing.Point(107, 39);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(561, 15);
            this.label90.TabIndex = 1092;
            this.label90.Text = "Hvis der er ændret i budgettal efter opgaven er indlæst, kan denne funktion gener" +
    "egne nedstående tal.";
            // 
            // buGenberegn
            // 
            this.buGenberegn.Appearance.Image = global::Landaro.Shared_forms.Properties.Resources.change;
            this.buGenberegn.Location = new System.Drawing.Point(10, 33);
            this.buGenberegn.Name = "buGenberegn";
            this.buGenberegn.Size = new System.Drawing.Size(91, 35);
            this.buGenberegn.TabIndex = 1091;
            this.buGenberegn.Text = "Genberegn";
            this.buGenberegn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGenberegn.Click += new System.EventHandler(this.BuGenberegn_Click);
        }
    }
}
