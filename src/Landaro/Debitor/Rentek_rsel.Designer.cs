using System;
using Landaro.Utilities.BaseClasses;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities.Globals;
using Landaro.Debitor;
using ToolLib;
using Landaro.Salg.Globals;

namespace Landaro.Debitor
{
    partial class Rentekørsel
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rentekørsel));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridDebitor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbSaldoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.tbSaldo120 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbSaldo91 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tbSaldo61 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSaldo31 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSaldo30 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDebitorRenteAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gb_various = new Infragistics.Win.Misc.UltraGroupBox();
            this.dtp_annex_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.cbRykker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbRente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtp_rente_rykke_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.gb_reminder = new Infragistics.Win.Misc.UltraGroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCountDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbRunThisRykkerKode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbRenteGebyr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gb_interest = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbRenteMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.tbRenteSats = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbGebyrOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.tbRenteOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.grid_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.buGodkend = new Infragistics.Win.Misc.UltraButton();
            this.buBeregn = new Infragistics.Win.Misc.UltraButton();
            this.buReset = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).BeginInit();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorRenteAll)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_various)).BeginInit();
            this.gb_various.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_annex_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_rente_rykke_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_reminder)).BeginInit();
            this.gb_reminder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunThisRykkerKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteGebyr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_interest)).BeginInit();
            this.gb_interest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRenteMetode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteSats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyrOverAll)).BeginInit();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteOverAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel
            // 
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1564, 786);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridPoster);
            this.panel4.Controls.Add(this.grid_splitter);
            this.panel4.Controls.Add(this.panelBund);
            this.panel4.Controls.Add(this.gridDebitor);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 196);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1564, 590);
            this.panel4.TabIndex = 623;
            // 
            // gridPoster
            // 
            this.gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridPoster.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPoster.DisplayLayout.GroupByBox.Hidden = true;
            this.gridPoster.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPoster.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridPoster.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridPoster.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridPoster.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridPoster.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridPoster.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPoster.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridPoster.DisplayLayout.Override.CellPadding = 0;
            this.gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridPoster.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridPoster.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowNumbers;
            this.gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridPoster.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPoster.Location = new System.Drawing.Point(0, 278);
            this.gridPoster.Name = "gridPoster";
            this.gridPoster.Size = new System.Drawing.Size(1562, 256);
            this.gridPoster.TabIndex = 623;
            this.gridPoster.Text = "ultraGrid1";
            this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
            this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
            // 
            // gridDebitor
            // 
            this.gridDebitor.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridDebitor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebitor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDebitor.DisplayLayout.GroupByBox.Hidden = true;
            this.gridDebitor.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDebitor.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridDebitor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridDebitor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebitor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridDebitor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridDebitor.DisplayLayout.Override.CellPadding = 0;
            this.gridDebitor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WithText;
            this.gridDebitor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridDebitor.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowNumbers;
            this.gridDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridDebitor.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridDebitor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDebitor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridDebitor.DisplayLayout.UseFixedHeaders = true;
            this.gridDebitor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridDebitor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridDebitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridDebitor.Location = new System.Drawing.Point(0, 0);
            this.gridDebitor.Name = "gridDebitor";
            this.gridDebitor.Size = new System.Drawing.Size(1562, 268);
            this.gridDebitor.TabIndex = 548;
            this.gridDebitor.Text = "ultraGrid1";
            this.gridDebitor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridDebitor_InitializeLayout);
            this.gridDebitor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridDebitor_InitializeRow);
            this.gridDebitor.AfterRowActivate += new EventHandler(this.gridDebitor_AfterRowActivate);
            this.gridDebitor.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridDebitor_DoubleClickRow);
            this.gridDebitor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridDebitor_MouseUp);
            // 
            // panelBund
            // 
            // 
            // panelBund.ClientArea
            // 
            this.panelBund.ClientArea.Controls.Add(this.label16);
            this.panelBund.ClientArea.Controls.Add(this.label14);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldoTotal);
            this.panelBund.ClientArea.Controls.Add(this.label13);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo120);
            this.panelBund.ClientArea.Controls.Add(this.label12);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo91);
            this.panelBund.ClientArea.Controls.Add(this.label11);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo61);
            this.panelBund.ClientArea.Controls.Add(this.label10);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo31);
            this.panelBund.ClientArea.Controls.Add(this.label9);
            this.panelBund.ClientArea.Controls.Add(this.tbSaldo30);
            this.panelBund.ClientArea.Controls.Add(this.label6);
            this.panelBund.ClientArea.Controls.Add(this.tbDebitorRenteAll);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(0, 534);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(1562, 54);
            this.panelBund.TabIndex = 624;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.FromArgb(0, 132, 200);
            this.label16.Location = new System.Drawing.Point(525, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 643;
            this.label16.Text = "=";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.ForeColor = Color.FromArgb(0, 132, 200);
            this.label14.Location = new System.Drawing.Point(541, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 642;
            this.label14.Text = "Forfalden Saldo i alt";
            // 
            // tbSaldoTotal
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.DarkGreen;
            appearance1.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldoTotal.Appearance = appearance1;
            this.tbSaldoTotal.BackColor = System.Drawing.Color.White;
            this.tbSaldoTotal.Location = new System.Drawing.Point(544, 28);
            this.tbSaldoTotal.MaskInput = "{double:-6.2}";
            this.tbSaldoTotal.Name = "tbSaldoTotal";
            this.tbSaldoTotal.Nullable = true;
            this.tbSaldoTotal.NullText = "0";
            this.tbSaldoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldoTotal.PromptChar = ' ';
            this.tbSaldoTotal.Size = new System.Drawing.Size(98, 21);
            this.tbSaldoTotal.TabIndex = 641;
            this.tbSaldoTotal.UseAppStyling = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = Color.FromArgb(0, 132, 200);
            this.label13.Location = new System.Drawing.Point(418, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 13);
            this.label13.TabIndex = 640;
            this.label13.Text = "Saldo > 120 dage";
            // 
            // tbSaldo120
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.DarkGreen;
            appearance5.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo120.Appearance = appearance5;
            this.tbSaldo120.BackColor = System.Drawing.Color.White;
            this.tbSaldo120.Location = new System.Drawing.Point(421, 28);
            this.tbSaldo120.MaskInput = "{double:-6.2}";
            this.tbSaldo120.Name = "tbSaldo120";
            this.tbSaldo120.Nullable = true;
            this.tbSaldo120.NullText = "0";
            this.tbSaldo120.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo120.PromptChar = ' ';
            this.tbSaldo120.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo120.TabIndex = 639;
            this.tbSaldo120.UseAppStyling = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.ForeColor = Color.FromArgb(0, 132, 200);
            this.label12.Location = new System.Drawing.Point(314, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 638;
            this.label12.Text = "Saldo 91-120 dage";
            // 
            // tbSaldo91
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.DarkGreen;
            appearance7.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo91.Appearance = appearance7;
            this.tbSaldo91.BackColor = System.Drawing.Color.White;
            this.tbSaldo91.Location = new System.Drawing.Point(317, 28);
            this.tbSaldo91.MaskInput = "{double:-6.2}";
            this.tbSaldo91.Name = "tbSaldo91";
            this.tbSaldo91.Nullable = true;
            this.tbSaldo91.NullText = "0";
            this.tbSaldo91.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo91.PromptChar = ' ';
            this.tbSaldo91.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo91.TabIndex = 637;
            this.tbSaldo91.UseAppStyling = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.FromArgb(0, 132, 200);
            this.label11.Location = new System.Drawing.Point(210, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 636;
            this.label11.Text = "Saldo 61-90 dage";
            // 
            // tbSaldo61
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.DarkGreen;
            appearance18.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo61.Appearance = appearance18;
            this.tbSaldo61.BackColor = System.Drawing.Color.White;
            this.tbSaldo61.Location = new System.Drawing.Point(213, 28);
            this.tbSaldo61.MaskInput = "{double:-6.2}";
            this.tbSaldo61.Name = "tbSaldo61";
            this.tbSaldo61.Nullable = true;
            this.tbSaldo61.NullText = "0";
            this.tbSaldo61.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo61.PromptChar = ' ';
            this.tbSaldo61.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo61.TabIndex = 635;
            this.tbSaldo61.UseAppStyling = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.ForeColor = Color.FromArgb(0, 132, 200);
            this.label10.Location = new System.Drawing.Point(106, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 634;
            this.label10.Text = "Saldo 31-60 dage";
            // 
            // tbSaldo31
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.DarkGreen;
            appearance19.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo31.Appearance = appearance19;
            this.tbSaldo31.BackColor = System.Drawing.Color.White;
            this.tbSaldo31.Location = new System.Drawing.Point(109, 28);
            this.tbSaldo31.MaskInput = "{double:-6.2}";
            this.tbSaldo31.Name = "tbSaldo31";
            this.tbSaldo31.Nullable = true;
            this.tbSaldo31.NullText = "0";
            this.tbSaldo31.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo31.PromptChar = ' ';
            this.tbSaldo31.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo31.TabIndex = 633;
            this.tbSaldo31.UseAppStyling = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.ForeColor = Color.FromArgb(0, 132, 200);
            this.label9.Location = new System.Drawing.Point(2, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 632;
            this.label9.Text = "Saldo 1-30 dage";
            // 
            // tbSaldo30
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.ForeColor = System.Drawing.Color.DarkGreen;
            appearance24.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbSaldo30.Appearance = appearance24;
            this.tbSaldo30.BackColor = System.Drawing.Color.White;
            this.tbSaldo30.Location = new System.Drawing.Point(5, 28);
            this.tbSaldo30.MaskInput = "{double:-6.2}";
            this.tbSaldo30.Name = "tbSaldo30";
            this.tbSaldo30.Nullable = true;
            this.tbSaldo30.NullText = "0";
            this.tbSaldo30.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbSaldo30.PromptChar = ' ';
            this.tbSaldo30.Size = new System.Drawing.Size(98, 21);
            this.tbSaldo30.TabIndex = 631;
            this.tbSaldo30.UseAppStyling = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.FromArgb(0, 132, 200);
            this.label6.Location = new System.Drawing.Point(1456, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 630;
            this.label6.Text = "Renter tilskrives nu";
            // 
            // tbDebitorRenteAll
            // 
            this.tbDebitorRenteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.ForeColor = System.Drawing.Color.DarkGreen;
            appearance38.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbDebitorRenteAll.Appearance = appearance38;
            this.tbDebitorRenteAll.BackColor = System.Drawing.Color.White;
            this.tbDebitorRenteAll.Location = new System.Drawing.Point(1459, 28);
            this.tbDebitorRenteAll.MaskInput = "{double:-6.2}";
            this.tbDebitorRenteAll.Name = "tbDebitorRenteAll";
            this.tbDebitorRenteAll.Nullable = true;
            this.tbDebitorRenteAll.NullText = "0";
            this.tbDebitorRenteAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbDebitorRenteAll.PromptChar = ' ';
            this.tbDebitorRenteAll.Size = new System.Drawing.Size(98, 21);
            this.tbDebitorRenteAll.TabIndex = 629;
            this.tbDebitorRenteAll.UseAppStyling = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.gb_various);
            this.panel3.Controls.Add(this.buUnmarkAllFrom);
            this.panel3.Controls.Add(this.buMarkAllFrom);
            this.panel3.Controls.Add(this.gb_reminder);
            this.panel3.Controls.Add(this.gb_interest);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.tbGebyrOverAll);
            this.panel3.Controls.Add(this.ultraPanel4);
            this.panel3.Controls.Add(this.ultraPanel3);
            this.panel3.Controls.Add(this.ultraPanel2);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.tbRenteOverAll);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.pictureBox6);
            this.panel3.Controls.Add(this.pictureBox9);
            this.panel3.Controls.Add(this.buBeregn);
            this.panel3.Controls.Add(this.buReset);
            this.panel3.Controls.Add(this.buGodkend);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1564, 196);
            this.panel3.TabIndex = 622;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // gb_various
            // 
            this.gb_various.Controls.Add(this.dtp_annex_date);
            this.gb_various.Controls.Add(this.label19);
            this.gb_various.Controls.Add(this.cbRykker);
            this.gb_various.Controls.Add(this.cbRente);
            this.gb_various.Controls.Add(this.dtp_rente_rykke_date);
            this.gb_various.Controls.Add(this.label2);
            this.gb_various.Location = new System.Drawing.Point(40, 5);
            this.gb_various.Name = "gb_various";
            this.gb_various.Size = new System.Drawing.Size(170, 149);
            this.gb_various.TabIndex = 666;
            this.gb_various.Text = " Generelt";
            // 
            // dtp_annex_date
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            this.dtp_annex_date.Appearance = appearance43;
            this.dtp_annex_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtp_annex_date.BackColor = System.Drawing.Color.White;
            this.dtp_annex_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtp_annex_date.Location = new System.Drawing.Point(15, 79);
            this.dtp_annex_date.Name = "dtp_annex_date";
            this.dtp_annex_date.NullText = "00-00-0000";
            this.dtp_annex_date.Size = new System.Drawing.Size(98, 21);
            dateTimeIncrement1.Days = 1;
            this.dtp_annex_date.SpinIncrement = dateTimeIncrement1;
            this.dtp_annex_date.TabIndex = 20;
            this.dtp_annex_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtp_annex_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtp_annex_date.ValueChanged += new System.EventHandler(this.dates_ValueChanged);
            this.dtp_annex_date.AfterCloseUp += new System.EventHandler(this.dates_AfterCloseUp);
            this.dtp_annex_date.Enter += new System.EventHandler(this.dates_Enter);
            this.dtp_annex_date.Leave += new System.EventHandler(this.dates_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 622;
            this.label19.Text = "Bilagsdato";
            // 
            // cbRykker
            // 
            this.cbRykker.AutoSize = true;
            this.cbRykker.Location = new System.Drawing.Point(15, 126);
            this.cbRykker.Name = "cbRykker";
            this.cbRykker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbRykker.Size = new System.Drawing.Size(113, 17);
            this.cbRykker.TabIndex = 40;
            this.cbRykker.Text = "Udfør rykkerkørsel";
            this.cbRykker.UseAppStyling = false;
            this.cbRykker.CheckedChanged += new System.EventHandler(this.cbRykker_CheckedChanged);
            // 
            // cbRente
            // 
            this.cbRente.AutoSize = true;
            this.cbRente.Location = new System.Drawing.Point(15, 106);
            this.cbRente.Name = "cbRente";
            this.cbRente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbRente.Size = new System.Drawing.Size(108, 17);
            this.cbRente.TabIndex = 30;
            this.cbRente.Text = "Udfør rentekørsel";
            this.cbRente.UseAppStyling = false;
            this.cbRente.CheckedChanged += new System.EventHandler(this.cbRente_CheckedChanged);
            // 
            // dtp_rente_rykke_date
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.dtp_rente_rykke_date.Appearance = appearance44;
            this.dtp_rente_rykke_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtp_rente_rykke_date.BackColor = System.Drawing.Color.White;
            this.dtp_rente_rykke_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtp_rente_rykke_date.Location = new System.Drawing.Point(15, 38);
            this.dtp_rente_rykke_date.Name = "dtp_rente_rykke_date";
            this.dtp_rente_rykke_date.NullText = "00-00-0000";
            this.dtp_rente_rykke_date.Size = new System.Drawing.Size(98, 21);
            dateTimeIncrement2.Days = 1;
            this.dtp_rente_rykke_date.SpinIncrement = dateTimeIncrement2;
            this.dtp_rente_rykke_date.TabIndex = 10;
            this.dtp_rente_rykke_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtp_rente_rykke_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtp_rente_rykke_date.ValueChanged += new System.EventHandler(this.dates_ValueChanged);
            this.dtp_rente_rykke_date.AfterCloseUp += new System.EventHandler(this.dates_AfterCloseUp);
            this.dtp_rente_rykke_date.Enter += new System.EventHandler(this.dates_Enter);
            this.dtp_rente_rykke_date.Leave += new System.EventHandler(this.dates_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 620;
            this.label2.Text = "Rente/rykker dato";
            // 
            // buUnmarkAllFrom
            // 
            appearance47.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance47.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance47;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(40, 160);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 665;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance11.Image")));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance2;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buMarkAllFrom.Location = new System.Drawing.Point(4, 160);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 664;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // gb_reminder
            // 
            this.gb_reminder.Controls.Add(this.label18);
            this.gb_reminder.Controls.Add(this.tbCountDays);
            this.gb_reminder.Controls.Add(this.cbRunThisRykkerKode);
            this.gb_reminder.Controls.Add(this.tbRenteGebyr);
            this.gb_reminder.Controls.Add(this.label8);
            this.gb_reminder.Controls.Add(this.label4);
            this.gb_reminder.Controls.Add(this.label7);
            this.gb_reminder.Enabled = false;
            this.gb_reminder.Location = new System.Drawing.Point(392, 5);
            this.gb_reminder.Name = "gb_reminder";
            this.gb_reminder.Size = new System.Drawing.Size(170, 149);
            this.gb_reminder.TabIndex = 650;
            this.gb_reminder.Text = "Rykker";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 13);
            this.label18.TabIndex = 648;
            this.label18.Text = "Tilskriv denne rykker";
            // 
            // tbCountDays
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.DarkGreen;
            appearance4.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbCountDays.Appearance = appearance4;
            this.tbCountDays.BackColor = System.Drawing.Color.White;
            this.tbCountDays.Location = new System.Drawing.Point(70, 98);
            this.tbCountDays.MaskInput = "nn";
            this.tbCountDays.Name = "tbCountDays";
            this.tbCountDays.Nullable = true;
            this.tbCountDays.NullText = "0";
            this.tbCountDays.PromptChar = ' ';
            this.tbCountDays.Size = new System.Drawing.Size(85, 21);
            this.tbCountDays.TabIndex = 90;
            this.tbCountDays.UseAppStyling = false;
            // 
            // cbRunThisRykkerKode
            // 
            appearance8.TextHAlignAsString = "Center";
            this.cbRunThisRykkerKode.Appearance = appearance8;
            this.cbRunThisRykkerKode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbRunThisRykkerKode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.cbRunThisRykkerKode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbRunThisRykkerKode.Location = new System.Drawing.Point(15, 41);
            this.cbRunThisRykkerKode.Name = "cbRunThisRykkerKode";
            this.cbRunThisRykkerKode.Size = new System.Drawing.Size(140, 21);
            this.cbRunThisRykkerKode.TabIndex = 70;
            // 
            // tbRenteGebyr
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.DarkGreen;
            appearance3.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbRenteGebyr.Appearance = appearance3;
            this.tbRenteGebyr.BackColor = System.Drawing.Color.White;
            this.tbRenteGebyr.Location = new System.Drawing.Point(70, 71);
            this.tbRenteGebyr.MaskInput = "{double:-6.2}";
            this.tbRenteGebyr.Name = "tbRenteGebyr";
            this.tbRenteGebyr.Nullable = true;
            this.tbRenteGebyr.NullText = "0";
            this.tbRenteGebyr.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRenteGebyr.PromptChar = ' ';
            this.tbRenteGebyr.Size = new System.Drawing.Size(85, 21);
            this.tbRenteGebyr.TabIndex = 80;
            this.tbRenteGebyr.UseAppStyling = false;
            this.tbRenteGebyr.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(142, 13);
            this.label8.TabIndex = 642;
            this.label8.Text = "min. dage siden sidste kørsel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 630;
            this.label4.Text = "Gebyr";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 641;
            this.label7.Text = "Antal dage";
            // 
            // gb_interest
            // 
            this.gb_interest.Controls.Add(this.cbRenteMetode);
            this.gb_interest.Controls.Add(this.label3);
            this.gb_interest.Controls.Add(this.tbRenteSats);
            this.gb_interest.Controls.Add(this.label1);
            this.gb_interest.Enabled = false;
            this.gb_interest.Location = new System.Drawing.Point(216, 5);
            this.gb_interest.Name = "gb_interest";
            this.gb_interest.Size = new System.Drawing.Size(170, 149);
            this.gb_interest.TabIndex = 649;
            this.gb_interest.Text = "Rente";
            // 
            // cbRenteMetode
            // 
            appearance6.TextHAlignAsString = "Center";
            this.cbRenteMetode.Appearance = appearance6;
            this.cbRenteMetode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cbRenteMetode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.cbRenteMetode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbRenteMetode.Location = new System.Drawing.Point(15, 41);
            this.cbRenteMetode.Name = "cbRenteMetode";
            this.cbRenteMetode.Size = new System.Drawing.Size(140, 21);
            this.cbRenteMetode.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 622;
            this.label3.Text = "Vælg rente metode";
            // 
            // tbRenteSats
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.DarkGreen;
            appearance9.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbRenteSats.Appearance = appearance9;
            this.tbRenteSats.BackColor = System.Drawing.Color.White;
            this.tbRenteSats.Location = new System.Drawing.Point(72, 71);
            this.tbRenteSats.MaskInput = "{double:-6.2}";
            this.tbRenteSats.Name = "tbRenteSats";
            this.tbRenteSats.Nullable = true;
            this.tbRenteSats.NullText = "0";
            this.tbRenteSats.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRenteSats.PromptChar = ' ';
            this.tbRenteSats.Size = new System.Drawing.Size(85, 21);
            this.tbRenteSats.TabIndex = 60;
            this.tbRenteSats.UseAppStyling = false;
            this.tbRenteSats.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 628;
            this.label1.Text = "Rentesats";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Green;
            this.label17.Location = new System.Drawing.Point(76, 174);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(297, 13);
            this.label17.TabIndex = 646;
            this.label17.Text = "Dobbeltklik på debitor, som skal medtages i denne beregning!";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(793, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 645;
            this.label15.Text = "Gebyr i alt";
            // 
            // tbGebyrOverAll
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.DarkGreen;
            appearance10.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbGebyrOverAll.Appearance = appearance10;
            this.tbGebyrOverAll.BackColor = System.Drawing.Color.White;
            this.tbGebyrOverAll.Location = new System.Drawing.Point(879, 52);
            this.tbGebyrOverAll.MaskInput = "{double:-6.2}";
            this.tbGebyrOverAll.Name = "tbGebyrOverAll";
            this.tbGebyrOverAll.Nullable = true;
            this.tbGebyrOverAll.NullText = "0";
            this.tbGebyrOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbGebyrOverAll.PromptChar = ' ';
            this.tbGebyrOverAll.Size = new System.Drawing.Size(120, 21);
            this.tbGebyrOverAll.TabIndex = 130;
            this.tbGebyrOverAll.UseAppStyling = false;
            this.tbGebyrOverAll.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // ultraPanel4
            // 
            appearance11.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance11;
            this.ultraPanel4.Location = new System.Drawing.Point(764, 27);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 115);
            this.ultraPanel4.TabIndex = 638;
            this.ultraPanel4.UseAppStyling = false;
            // 
            // ultraPanel3
            // 
            appearance12.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance12;
            this.ultraPanel3.Location = new System.Drawing.Point(14, 29);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 115);
            this.ultraPanel3.TabIndex = 637;
            this.ultraPanel3.UseAppStyling = false;
            // 
            // ultraPanel2
            // 
            appearance13.BackColor = System.Drawing.Color.Black;
            this.ultraPanel2.Appearance = appearance13;
            this.ultraPanel2.Location = new System.Drawing.Point(581, 28);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(3, 115);
            this.ultraPanel2.TabIndex = 636;
            this.ultraPanel2.UseAppStyling = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(793, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 632;
            this.label5.Text = "Rentebeløb i alt";
            // 
            // tbRenteOverAll
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.DarkGreen;
            appearance14.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            this.tbRenteOverAll.Appearance = appearance14;
            this.tbRenteOverAll.BackColor = System.Drawing.Color.White;
            this.tbRenteOverAll.Location = new System.Drawing.Point(879, 25);
            this.tbRenteOverAll.MaskInput = "{double:-6.2}";
            this.tbRenteOverAll.Name = "tbRenteOverAll";
            this.tbRenteOverAll.Nullable = true;
            this.tbRenteOverAll.NullText = "0";
            this.tbRenteOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbRenteOverAll.PromptChar = ' ';
            this.tbRenteOverAll.Size = new System.Drawing.Size(120, 21);
            this.tbRenteOverAll.TabIndex = 120;
            this.tbRenteOverAll.UseAppStyling = false;
            this.tbRenteOverAll.Enter += new System.EventHandler(this.tbx_enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(764, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 606;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(14, 5);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(581, 5);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 786);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1572, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 786);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1580, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 818);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1580, 8);
            // 
            // grid_splitter
            // 
            this.grid_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.grid_splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid_splitter.Location = new System.Drawing.Point(0, 268);
            this.grid_splitter.MinSize = 200;
            this.grid_splitter.Name = "grid_splitter";
            this.grid_splitter.RestoreExtent = 268;
            this.grid_splitter.Size = new System.Drawing.Size(1562, 10);
            this.grid_splitter.TabIndex = 626;
            // 
            // buGodkend
            // 
            appearance15.StyleLibraryName = "LandaroStyle";
            appearance15.StyleResourceName = "btn_green_120_40";
            this.buGodkend.Appearance = appearance15;
            this.buGodkend.Enabled = false;
            this.buGodkend.Location = new System.Drawing.Point(879, 84);
            this.buGodkend.Name = "buGodkend";
            this.buGodkend.Padding = new System.Drawing.Size(3, 0);
            this.buGodkend.ShowOutline = false;
            this.buGodkend.Size = new System.Drawing.Size(120, 40);
            this.buGodkend.TabIndex = 692;
            this.buGodkend.TabStop = false;
            this.buGodkend.Text = "Udfør";
            this.buGodkend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buGodkend.Click += new System.EventHandler(this.buGodkend_Click);
            // 
            // buBeregn
            // 
            appearance16.StyleLibraryName = "LandaroStyle";
            appearance16.StyleResourceName = "btn_blue_120_40";
            this.buBeregn.Appearance = appearance16;
            this.buBeregn.Location = new System.Drawing.Point(607, 33);
            this.buBeregn.Name = "buBeregn";
            this.buBeregn.Padding = new System.Drawing.Size(3, 0);
            this.buBeregn.ShowOutline = false;
            this.buBeregn.Size = new System.Drawing.Size(120, 40);
            this.buBeregn.TabIndex = 693;
            this.buBeregn.TabStop = false;
            this.buBeregn.Text = "Beregn";
            this.buBeregn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buBeregn.Click += new System.EventHandler(this.buBeregn_Click);
            // 
            // buReset
            // 
            appearance17.StyleLibraryName = "LandaroStyle";
            appearance17.StyleResourceName = "btn_yellow_120_40";
            this.buReset.Appearance = appearance17;
            this.buReset.Enabled = false;
            this.buReset.Location = new System.Drawing.Point(607, 84);
            this.buReset.Name = "buReset";
            this.buReset.Padding = new System.Drawing.Size(3, 0);
            this.buReset.ShowOutline = false;
            this.buReset.Size = new System.Drawing.Size(120, 40);
            this.buReset.TabIndex = 694;
            this.buReset.TabStop = false;
            this.buReset.Text = "Nulstil";
            this.buReset.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buReset.Click += new System.EventHandler(this.buReset_Click);
            // 
            // Rentekørsel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1580, 826);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Rentekørsel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rentekørsel";
            this.Load += new System.EventHandler(this.Rentekørsel_Load);
            this.Shown += new System.EventHandler(this.Rentekørsel_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDebitor)).EndInit();
            this.panelBund.ClientArea.ResumeLayout(false);
            this.panelBund.ClientArea.PerformLayout();
            this.panelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSaldo30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorRenteAll)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_various)).EndInit();
            this.gb_various.ResumeLayout(false);
            this.gb_various.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_annex_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_rente_rykke_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_reminder)).EndInit();
            this.gb_reminder.ResumeLayout(false);
            this.gb_reminder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRunThisRykkerKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteGebyr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_interest)).EndInit();
            this.gb_interest.ResumeLayout(false);
            this.gb_interest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRenteMetode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteSats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyrOverAll)).EndInit();
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteOverAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
