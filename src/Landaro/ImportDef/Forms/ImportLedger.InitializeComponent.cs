/*
 * Builds the import window: a top group box of profile, file, ledger and account pickers, options
 * and buttons sits above a grid that fills the rest, and their click and value-change events go to
 * the form's handlers.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities.GlobalECommerce;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using GemBox.Spreadsheet;
using System.Diagnostics.Eventing.Reader;

namespace Landaro.ImportDef.Forms
{
    public partial class ImportLedger : Form
    {
        #region Form designer
        /// <summary>
        /// Each control is created, then held in BeginInit or SuspendLayout while its properties
        /// are set, and the matching EndInit or ResumeLayout calls close the method. The grid is
        /// added to the panel before the group box, so the Top-docked box is laid out first and the
        /// Fill-docked grid takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLedger));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.GridFileList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbForcedZeroVat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnDocFolder = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDocFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnSyncFtp = new Infragistics.Win.Misc.UltraButton();
            this.BtnLocateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.BtnCreateLedger = new Infragistics.Win.Misc.UltraButton();
            this.CbAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.CbxChangeSign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnShowLedger = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.BtnShowFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.CbOffsetAcounts = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.CbxAvoidOffsetAcount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.CbLedgers = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.CbImpoertProfile = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.ImportLedger_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbForcedZeroVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOffsetAcounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAvoidOffsetAcount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLedgers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.ImportLedger_Fill_Panel.ClientArea.SuspendLayout();
            this.ImportLedger_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridFileList
            // 
            this.GridFileList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridFileList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridFileList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridFileList.DisplayLayout.GroupByBox.Hidden = true;
            this.GridFileList.DisplayLayout.MaxColScrollRegions = 1;
            this.GridFileList.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridFileList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridFileList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridFileList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridFileList.DisplayLayout.Override.CellPadding = 0;
            this.GridFileList.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.GridFileList.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridFileList.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridFileList.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridFileList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridFileList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridFileList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridFileList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridFileList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridFileList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridFileList.DisplayLayout.UseFixedHeaders = true;
            this.GridFileList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridFileList.Location = new System.Drawing.Point(0, 153);
            this.GridFileList.Name = "GridFileList";
            this.GridFileList.Size = new System.Drawing.Size(1314, 534);
            this.GridFileList.TabIndex = 644;
            this.GridFileList.Text = "ultraGrid2";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.CbForcedZeroVat);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor1);
            this.ultraGroupBox1.Controls.Add(this.BtnDocFolder);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tbDocFolder);
            this.ultraGroupBox1.Controls.Add(this.BtnSyncFtp);
            this.ultraGroupBox1.Controls.Add(this.BtnLocateFile);
            this.ultraGroupBox1.Controls.Add(this.BtnSaveSettings);
            this.ultraGroupBox1.Controls.Add(this.BtnCreateLedger);
            this.ultraGroupBox1.Controls.Add(this.CbAcounts);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.CbxChangeSign);
            this.ultraGroupBox1.Controls.Add(this.pictureBox1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowLedger);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox1.Controls.Add(this.BtnShowFile);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel4);
            this.ultraGroupBox1.Controls.Add(this.pictureBox9);
            this.ultraGroupBox1.Controls.Add(this.ultraPanel3);
            this.ultraGroupBox1.Controls.Add(this.pictureBox6);
            this.ultraGroupBox1.Controls.Add(this.CbOffsetAcounts);
            this.ultraGroupBox1.Controls.Add(this.CbxAvoidOffsetAcount);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.CbLedgers);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.CbImpoertProfile);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1314, 153);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Kassekladde Import";
            // 
            // CbForcedZeroVat
            // 
            this.CbForcedZeroVat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbForcedZeroVat.Location = new System.Drawing.Point(415, 107);
            this.CbForcedZeroVat.Name = "CbForcedZeroVat";
            this.CbForcedZeroVat.Size = new System.Drawing.Size(151, 20);
            this.CbForcedZeroVat.TabIndex = 694;
            this.CbForcedZeroVat.Text = "Set alle linjer til momsfri";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(1035, 19);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(151, 20);
            this.ultraCheckEditor1.TabIndex = 693;
            this.ultraCheckEditor1.Text = "Stopwatch check";
            this.ultraCheckEditor1.Visible = false;
            // 
            // BtnDocFolder
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnDocFolder.Appearance = appearance1;
            this.BtnDocFolder.Location = new System.Drawing.Point(337, 116);
            this.BtnDocFolder.Name = "BtnDocFolder";
            this.BtnDocFolder.ShowOutline = false;
            this.BtnDocFolder.Size = new System.Drawing.Size(21, 21);
            this.BtnDocFolder.TabIndex = 692;
            this.BtnDocFolder.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnDocFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnDocFolder.Click += new System.EventHandler(this.BtnDocFolder_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(34, 120);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel2.TabIndex = 691;
            this.ultraLabel2.Text = "Dokument folder";
            // 
            // tbDocFolder
            // 
            this.tbDocFolder.Location = new System.Drawing.Point(132, 116);
            this.tbDocFolder.Name = "tbDocFolder";
            this.tbDocFolder.Size = new System.Drawing.Size(199, 21);
            this.tbDocFolder.TabIndex = 690;
            // 
            // BtnSyncFtp
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            this.BtnSyncFtp.Appearance = appearance2;
            this.BtnSyncFtp.Location = new System.Drawing.Point(364, 61);
            this.BtnSyncFtp.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSyncFtp.Name = "BtnSyncFtp";
            this.BtnSyncFtp.ShowOutline = false;
            this.BtnSyncFtp.Size = new System.Drawing.Size(21, 21);
            this.BtnSyncFtp.TabIndex = 689;
            this.BtnSyncFtp.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnSyncFtp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSyncFtp.Visible = false;
            this.BtnSyncFtp.Click += new System.EventHandler(this.BtnSyncFtp_Click);
            // 
            // BtnLocateFile
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnLocateFile.Appearance = appearance3;
            this.BtnLocateFile.Location = new System.Drawing.Point(337, 61);
            this.BtnLocateFile.Name = "BtnLocateFile";
            this.BtnLocateFile.ShowOutline = false;
            this.BtnLocateFile.Size = new System.Drawing.Size(21, 21);
            this.BtnLocateFile.TabIndex = 688;
            this.BtnLocateFile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.BtnLocateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnLocateFile.Click += new System.EventHandler(this.BtnLocateFile_Click);
            // 
            // BtnSaveSettings
            // 
            appearance27.StyleResourceName = "btn_yellow_120_40";
            this.BtnSaveSettings.Appearance = appearance27;
            this.BtnSaveSettings.Location = new System.Drawing.Point(626, 97);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 687;
            this.BtnSaveSettings.Text = "Gem opsætning";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // BtnCreateLedger
            // 
            appearance28.StyleResourceName = "btn_green_120_40";
            this.BtnCreateLedger.Appearance = appearance28;
            this.BtnCreateLedger.Enabled = false;
            this.BtnCreateLedger.Location = new System.Drawing.Point(958, 71);
            this.BtnCreateLedger.Name = "BtnCreateLedger";
            this.BtnCreateLedger.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateLedger.ShowOutline = false;
            this.BtnCreateLedger.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateLedger.TabIndex = 686;
            this.BtnCreateLedger.Text = "Opret kladde";
            this.BtnCreateLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateLedger.Click += new System.EventHandler(this.BtnCreateLedger_Click);
            // 
            // CbAcounts
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.CbAcounts.Appearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbAcounts.DisplayLayout.Appearance = appearance30;
            this.CbAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.GroupByBox.Appearance = appearance31;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
            this.CbAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.CbAcounts.DisplayLayout.MaxColScrollRegions = 1;
            this.CbAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Highlight;
            appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance35;
            this.CbAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.Override.CardAreaAppearance = appearance36;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbAcounts.DisplayLayout.Override.CellAppearance = appearance37;
            this.CbAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbAcounts.DisplayLayout.Override.CellPadding = 0;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.CbAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance38;
            appearance39.TextHAlignAsString = "Left";
            this.CbAcounts.DisplayLayout.Override.HeaderAppearance = appearance39;
            this.CbAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            this.CbAcounts.DisplayLayout.Override.RowAppearance = appearance40;
            this.CbAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            this.CbAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbAcounts.Location = new System.Drawing.Point(486, 34);
            this.CbAcounts.Name = "CbAcounts";
            this.CbAcounts.Size = new System.Drawing.Size(80, 22);
            this.CbAcounts.TabIndex = 50;
            this.CbAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbAcounts_InitializeLayout);
            this.CbAcounts.ValueChanged += new System.EventHandler(this.CbAcounts_ValueChanged);
            this.CbAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAcounts_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(412, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 685;
            this.label1.Text = "Konto";
            // 
            // CbxChangeSign
            // 
            this.CbxChangeSign.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxChangeSign.Location = new System.Drawing.Point(595, 62);
            this.CbxChangeSign.Name = "CbxChangeSign";
            this.CbxChangeSign.Size = new System.Drawing.Size(151, 20);
            this.CbxChangeSign.TabIndex = 80;
            this.CbxChangeSign.Text = "Skift fortegn på beløb";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(936, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 679;
            this.pictureBox1.TabStop = false;
            // 
            // BtnShowLedger
            // 
            appearance42.StyleResourceName = "btn_blue_120_40";
            this.BtnShowLedger.Appearance = appearance42;
            this.BtnShowLedger.Enabled = false;
            this.BtnShowLedger.Location = new System.Drawing.Point(796, 97);
            this.BtnShowLedger.Name = "BtnShowLedger";
            this.BtnShowLedger.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowLedger.ShowOutline = false;
            this.BtnShowLedger.Size = new System.Drawing.Size(120, 40);
            this.BtnShowLedger.TabIndex = 100;
            this.BtnShowLedger.Text = "Vis kladde";
            this.BtnShowLedger.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowLedger.Click += new System.EventHandler(this.BtnShowLedger_Click);
            // 
            // ultraPanel1
            // 
            appearance43.BackColor = System.Drawing.Color.Black;
            this.ultraPanel1.Appearance = appearance43;
            this.ultraPanel1.Location = new System.Drawing.Point(936, 46);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel1.TabIndex = 682;
            // 
            // BtnShowFile
            // 
            appearance44.StyleResourceName = "btn_blue_120_40";
            this.BtnShowFile.Appearance = appearance44;
            this.BtnShowFile.Location = new System.Drawing.Point(796, 46);
            this.BtnShowFile.Name = "BtnShowFile";
            this.BtnShowFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnShowFile.ShowOutline = false;
            this.BtnShowFile.Size = new System.Drawing.Size(120, 40);
            this.BtnShowFile.TabIndex = 90;
            this.BtnShowFile.Text = "Vis filen";
            this.BtnShowFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnShowFile.Click += new System.EventHandler(this.BtnShowFile_Click);
            // 
            // ultraPanel4
            // 
            appearance45.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance45;
            this.ultraPanel4.Location = new System.Drawing.Point(773, 46);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel4.TabIndex = 681;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(773, 22);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 680;
            this.pictureBox9.TabStop = false;
            // 
            // ultraPanel3
            // 
            appearance46.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance46;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 46);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 95);
            this.ultraPanel3.TabIndex = 672;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(6, 22);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 671;
            this.pictureBox6.TabStop = false;
            // 
            // CbOffsetAcounts
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            this.CbOffsetAcounts.Appearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbOffsetAcounts.DisplayLayout.Appearance = appearance48;
            this.CbOffsetAcounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbOffsetAcounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbOffsetAcounts.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.CbOffsetAcounts.DisplayLayout.MaxColScrollRegions = 1;
            this.CbOffsetAcounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbOffsetAcounts.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbOffsetAcounts.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.CbOffsetAcounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbOffsetAcounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbOffsetAcounts.DisplayLayout.Override.CellAppearance = appearance5;
            this.CbOffsetAcounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbOffsetAcounts.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.CbOffsetAcounts.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            appearance10.TextHAlignAsString = "Left";
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbOffsetAcounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.CbOffsetAcounts.DisplayLayout.Override.RowAppearance = appearance13;
            this.CbOffsetAcounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbOffsetAcounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.CbOffsetAcounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbOffsetAcounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbOffsetAcounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbOffsetAcounts.Location = new System.Drawing.Point(486, 61);
            this.CbOffsetAcounts.Name = "CbOffsetAcounts";
            this.CbOffsetAcounts.Size = new System.Drawing.Size(80, 22);
            this.CbOffsetAcounts.TabIndex = 60;
            this.CbOffsetAcounts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbOffsetAcounts_InitializeLayout);
            this.CbOffsetAcounts.ValueChanged += new System.EventHandler(this.CbOffsetAcounts_ValueChanged);
            this.CbOffsetAcounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_modkonto_KeyDown);
            // 
            // CbxAvoidOffsetAcount
            // 
            this.CbxAvoidOffsetAcount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxAvoidOffsetAcount.Location = new System.Drawing.Point(595, 35);
            this.CbxAvoidOffsetAcount.Name = "CbxAvoidOffsetAcount";
            this.CbxAvoidOffsetAcount.Size = new System.Drawing.Size(151, 20);
            this.CbxAvoidOffsetAcount.TabIndex = 70;
            this.CbxAvoidOffsetAcount.Text = "Uden modkonto pr. linje";
            this.CbxAvoidOffsetAcount.CheckedChanged += new System.EventHandler(this.rbUdenModkonto_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(412, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 670;
            this.label6.Text = "Modkonto";
            // 
            // CbLedgers
            // 
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbLedgers.DisplayLayout.Appearance = appearance16;
            this.CbLedgers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbLedgers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.GroupByBox.Appearance = appearance17;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbLedgers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.CbLedgers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbLedgers.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.CbLedgers.DisplayLayout.MaxColScrollRegions = 1;
            this.CbLedgers.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbLedgers.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbLedgers.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.CbLedgers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbLedgers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.Override.CardAreaAppearance = appearance22;
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbLedgers.DisplayLayout.Override.CellAppearance = appearance23;
            this.CbLedgers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbLedgers.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.CbLedgers.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.TextHAlignAsString = "Left";
            this.CbLedgers.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.CbLedgers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbLedgers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.CbLedgers.DisplayLayout.Override.RowAppearance = appearance4;
            this.CbLedgers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbLedgers.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.CbLedgers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbLedgers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbLedgers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbLedgers.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbLedgers.Location = new System.Drawing.Point(132, 88);
            this.CbLedgers.Name = "CbLedgers";
            this.CbLedgers.Size = new System.Drawing.Size(226, 22);
            this.CbLedgers.TabIndex = 40;
            this.CbLedgers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbLedgers_InitializeLayout);
            this.CbLedgers.ValueChanged += new System.EventHandler(this.CbLedgers_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 669;
            this.label4.Text = "Kassekladde";
            // 
            // CbImpoertProfile
            // 
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbImpoertProfile.DisplayLayout.Appearance = appearance8;
            this.CbImpoertProfile.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbImpoertProfile.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.Appearance = appearance9;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbImpoertProfile.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.CbImpoertProfile.DisplayLayout.MaxColScrollRegions = 1;
            this.CbImpoertProfile.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbImpoertProfile.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbImpoertProfile.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            Infragistics.Win.Appearance appearance21111 = new Infragistics.Win.Appearance();
            appearance21111.BackColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.CardAreaAppearance = appearance21111;
            Infragistics.Win.Appearance appearance1211 = new Infragistics.Win.Appearance();
            appearance1211.BorderColor = System.Drawing.Color.Silver;
            appearance1211.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbImpoertProfile.DisplayLayout.Override.CellAppearance = appearance1211;
            this.CbImpoertProfile.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbImpoertProfile.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance022 = new Infragistics.Win.Appearance();
            appearance022.BackColor = System.Drawing.SystemColors.Control;
            appearance022.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance022.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance022.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance022.BorderColor = System.Drawing.SystemColors.Window;
            this.CbImpoertProfile.DisplayLayout.Override.GroupByRowAppearance = appearance022;
            Infragistics.Win.Appearance appearance6111 = new Infragistics.Win.Appearance();
            appearance6111.TextHAlignAsString = "Left";
            this.CbImpoertProfile.DisplayLayout.Override.HeaderAppearance = appearance6111;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbImpoertProfile.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            this.CbImpoertProfile.DisplayLayout.Override.RowAppearance = appearance61;
            this.CbImpoertProfile.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            appearance62.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbImpoertProfile.DisplayLayout.Override.TemplateAddRowAppearance = appearance62;
            this.CbImpoertProfile.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbImpoertProfile.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbImpoertProfile.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbImpoertProfile.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbImpoertProfile.Location = new System.Drawing.Point(132, 33);
            this.CbImpoertProfile.Name = "CbImpoertProfile";
            this.CbImpoertProfile.Size = new System.Drawing.Size(226, 22);
            this.CbImpoertProfile.TabIndex = 10;
            this.CbImpoertProfile.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbImpoertProfile_InitializeLayout);
            this.CbImpoertProfile.ValueChanged += new System.EventHandler(this.CbImpoertProfile_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(34, 65);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(132, 61);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(199, 21);
            this.tbFileName.TabIndex = 20;
            this.tbFileName.ValueChanged += new System.EventHandler(this.tbFileName_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Import profil";
            // 
            // ImportLedger_Fill_Panel
            // 
            // 
            // ImportLedger_Fill_Panel.ClientArea
            // 
            this.ImportLedger_Fill_Panel.ClientArea.Controls.Add(this.GridFileList);
            this.ImportLedger_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ImportLedger_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ImportLedger_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportLedger_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ImportLedger_Fill_Panel.Name = "ImportLedger_Fill_Panel";
            this.ImportLedger_Fill_Panel.Size = new System.Drawing.Size(1314, 687);
            this.ImportLedger_Fill_Panel.TabIndex = 0;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ImportLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1314, 687);
            this.Controls.Add(this.ImportLedger_Fill_Panel);
            this.Name = "ImportLedger";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.ImportLedger_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportLedger_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridFileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbForcedZeroVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDocFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxChangeSign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOffsetAcounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxAvoidOffsetAcount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbLedgers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImpoertProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.ImportLedger_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ImportLedger_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
