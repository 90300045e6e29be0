/*
 * Builds the form's settings panel, buttons, two split grids and balance boxes, and wires their
 * events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Layout is suspended and BeginInit called first, so all properties settle before EndInit
        /// and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rentekørsel));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(components);
            AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            panel4 = new System.Windows.Forms.Panel();
            gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
            grid_splitter = new Infragistics.Win.Misc.UltraSplitter();
            panelBund = new Infragistics.Win.Misc.UltraPanel();
            label16 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            tbSaldoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label13 = new System.Windows.Forms.Label();
            tbSaldo120 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label12 = new System.Windows.Forms.Label();
            tbSaldo91 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label11 = new System.Windows.Forms.Label();
            tbSaldo61 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label10 = new System.Windows.Forms.Label();
            tbSaldo31 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label9 = new System.Windows.Forms.Label();
            tbSaldo30 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label6 = new System.Windows.Forms.Label();
            tbDebitorRenteAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            gridDebitor = new Infragistics.Win.UltraWinGrid.UltraGrid();
            panel3 = new System.Windows.Forms.Panel();
            gb_various = new Infragistics.Win.Misc.UltraGroupBox();
            dtp_annex_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            label19 = new System.Windows.Forms.Label();
            cbRykker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cbRente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dtp_rente_rykke_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            label2 = new System.Windows.Forms.Label();
            buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            gb_reminder = new Infragistics.Win.Misc.UltraGroupBox();
            label18 = new System.Windows.Forms.Label();
            tbCountDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cbRunThisRykkerKode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            tbRenteGebyr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label8 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            gb_interest = new Infragistics.Win.Misc.UltraGroupBox();
            cbRenteMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label3 = new System.Windows.Forms.Label();
            tbRenteSats = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label1 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            tbGebyrOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            label5 = new System.Windows.Forms.Label();
            tbRenteOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            pictureBox9 = new System.Windows.Forms.PictureBox();
            buBeregn = new Infragistics.Win.Misc.UltraButton();
            buReset = new Infragistics.Win.Misc.UltraButton();
            buGodkend = new Infragistics.Win.Misc.UltraButton();
            _AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(components);
            ((System.ComponentModel.ISupportInitialize)(ultraFormManager1)).BeginInit();
            AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            AbbCharging_Fill_Panel.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPoster)).BeginInit();
            panelBund.ClientArea.SuspendLayout();
            panelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbSaldoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbDebitorRenteAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridDebitor)).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_various)).BeginInit();
            gb_various.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dtp_annex_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbRykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtp_rente_rykke_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gb_reminder)).BeginInit();
            gb_reminder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbCountDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbRunThisRykkerKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbRenteGebyr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gb_interest)).BeginInit();
            gb_interest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRenteMetode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbRenteSats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbGebyrOverAll)).BeginInit();
            ultraPanel4.SuspendLayout();
            ultraPanel3.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRenteOverAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDesktopAlert1)).BeginInit();
            SuspendLayout();
            // 
            // ultraFormManager1
            // 
            ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel
            // 
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            AbbCharging_Fill_Panel.ClientArea.Controls.Add(panel4);
            AbbCharging_Fill_Panel.ClientArea.Controls.Add(panel3);
            AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1564, 786);
            AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(gridPoster);
            panel4.Controls.Add(grid_splitter);
            panel4.Controls.Add(panelBund);
            panel4.Controls.Add(gridDebitor);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 196);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1564, 590);
            panel4.TabIndex = 623;
            // 
            // gridPoster
            // 
            gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridPoster.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridPoster.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridPoster.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridPoster.DisplayLayout.GroupByBox.Hidden = true;
            gridPoster.DisplayLayout.MaxColScrollRegions = 1;
            gridPoster.DisplayLayout.MaxRowScrollRegions = 1;
            gridPoster.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            gridPoster.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            gridPoster.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            gridPoster.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridPoster.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridPoster.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridPoster.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridPoster.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridPoster.DisplayLayout.Override.CellPadding = 0;
            gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridPoster.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            gridPoster.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridPoster.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPoster.Location = new System.Drawing.Point(0, 278);
            gridPoster.Name = "gridPoster";
            gridPoster.Size = new System.Drawing.Size(1562, 256);
            gridPoster.TabIndex = 623;
            gridPoster.Text = "ultraGrid1";
            gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(gridPoster_InitializeLayout);
            gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(gridPoster_InitializeRow);
            gridPoster.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(gridPoster_BeforeColumnChooserDisplayed);
            // 
            // grid_splitter
            // 
            grid_splitter.BackColor = System.Drawing.SystemColors.Control;
            grid_splitter.Dock = System.Windows.Forms.DockStyle.Top;
            grid_splitter.Location = new System.Drawing.Point(0, 268);
            grid_splitter.MinSize = 200;
            grid_splitter.Name = "grid_splitter";
            grid_splitter.RestoreExtent = 268;
            grid_splitter.Size = new System.Drawing.Size(1562, 10);
            grid_splitter.TabIndex = 626;
            // 
            // panelBund
            // 
            // 
            // panelBund.ClientArea
            // 
            panelBund.ClientArea.Controls.Add(label16);
            panelBund.ClientArea.Controls.Add(label14);
            panelBund.ClientArea.Controls.Add(tbSaldoTotal);
            panelBund.ClientArea.Controls.Add(label13);
            panelBund.ClientArea.Controls.Add(tbSaldo120);
            panelBund.ClientArea.Controls.Add(label12);
            panelBund.ClientArea.Controls.Add(tbSaldo91);
            panelBund.ClientArea.Controls.Add(label11);
            panelBund.ClientArea.Controls.Add(tbSaldo61);
            panelBund.ClientArea.Controls.Add(label10);
            panelBund.ClientArea.Controls.Add(tbSaldo31);
            panelBund.ClientArea.Controls.Add(label9);
            panelBund.ClientArea.Controls.Add(tbSaldo30);
            panelBund.ClientArea.Controls.Add(label6);
            panelBund.ClientArea.Controls.Add(tbDebitorRenteAll);
            panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBund.Location = new System.Drawing.Point(0, 534);
            panelBund.Name = "panelBund";
            panelBund.Size = new System.Drawing.Size(1562, 54);
            panelBund.TabIndex = 624;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label16.Location = new System.Drawing.Point(525, 32);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(13, 13);
            label16.TabIndex = 643;
            label16.Text = "=";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label14.Location = new System.Drawing.Point(541, 12);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(100, 13);
            label14.TabIndex = 642;
            label14.Text = "Forfalden Saldo i alt";
            // 
            // tbSaldoTotal
            // 
            appearance.BackColor = System.Drawing.Color.White;
            appearance.ForeColor = System.Drawing.Color.DarkGreen;
            appearance.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldoTotal.Appearance = appearance;
            tbSaldoTotal.BackColor = System.Drawing.Color.White;
            tbSaldoTotal.Location = new System.Drawing.Point(544, 28);
            tbSaldoTotal.MaskInput = "{double:-6.2}";
            tbSaldoTotal.Name = "tbSaldoTotal";
            tbSaldoTotal.Nullable = true;
            tbSaldoTotal.NullText = "0";
            tbSaldoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldoTotal.PromptChar = ' ';
            tbSaldoTotal.Size = new System.Drawing.Size(98, 21);
            tbSaldoTotal.TabIndex = 641;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label13.Location = new System.Drawing.Point(418, 12);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(91, 13);
            label13.TabIndex = 640;
            label13.Text = "Saldo > 120 dage";
            // 
            // tbSaldo120
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.DarkGreen;
            appearance2.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldo120.Appearance = appearance2;
            tbSaldo120.BackColor = System.Drawing.Color.White;
            tbSaldo120.Location = new System.Drawing.Point(421, 28);
            tbSaldo120.MaskInput = "{double:-6.2}";
            tbSaldo120.Name = "tbSaldo120";
            tbSaldo120.Nullable = true;
            tbSaldo120.NullText = "0";
            tbSaldo120.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldo120.PromptChar = ' ';
            tbSaldo120.Size = new System.Drawing.Size(98, 21);
            tbSaldo120.TabIndex = 639;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label12.Location = new System.Drawing.Point(314, 12);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(97, 13);
            label12.TabIndex = 638;
            label12.Text = "Saldo 91-120 dage";
            // 
            // tbSaldo91
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.DarkGreen;
            appearance3.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldo91.Appearance = appearance3;
            tbSaldo91.BackColor = System.Drawing.Color.White;
            tbSaldo91.Location = new System.Drawing.Point(317, 28);
            tbSaldo91.MaskInput = "{double:-6.2}";
            tbSaldo91.Name = "tbSaldo91";
            tbSaldo91.Nullable = true;
            tbSaldo91.NullText = "0";
            tbSaldo91.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldo91.PromptChar = ' ';
            tbSaldo91.Size = new System.Drawing.Size(98, 21);
            tbSaldo91.TabIndex = 637;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label11.Location = new System.Drawing.Point(210, 12);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(91, 13);
            label11.TabIndex = 636;
            label11.Text = "Saldo 61-90 dage";
            // 
            // tbSaldo61
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.DarkGreen;
            appearance4.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldo61.Appearance = appearance4;
            tbSaldo61.BackColor = System.Drawing.Color.White;
            tbSaldo61.Location = new System.Drawing.Point(213, 28);
            tbSaldo61.MaskInput = "{double:-6.2}";
            tbSaldo61.Name = "tbSaldo61";
            tbSaldo61.Nullable = true;
            tbSaldo61.NullText = "0";
            tbSaldo61.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldo61.PromptChar = ' ';
            tbSaldo61.Size = new System.Drawing.Size(98, 21);
            tbSaldo61.TabIndex = 635;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label10.Location = new System.Drawing.Point(106, 12);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(91, 13);
            label10.TabIndex = 634;
            label10.Text = "Saldo 31-60 dage";
            // 
            // tbSaldo31
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.DarkGreen;
            appearance5.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldo31.Appearance = appearance5;
            tbSaldo31.BackColor = System.Drawing.Color.White;
            tbSaldo31.Location = new System.Drawing.Point(109, 28);
            tbSaldo31.MaskInput = "{double:-6.2}";
            tbSaldo31.Name = "tbSaldo31";
            tbSaldo31.Nullable = true;
            tbSaldo31.NullText = "0";
            tbSaldo31.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldo31.PromptChar = ' ';
            tbSaldo31.Size = new System.Drawing.Size(98, 21);
            tbSaldo31.TabIndex = 633;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label9.Location = new System.Drawing.Point(2, 12);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(85, 13);
            label9.TabIndex = 632;
            label9.Text = "Saldo 1-30 dage";
            // 
            // tbSaldo30
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.DarkGreen;
            appearance6.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbSaldo30.Appearance = appearance6;
            tbSaldo30.BackColor = System.Drawing.Color.White;
            tbSaldo30.Location = new System.Drawing.Point(5, 28);
            tbSaldo30.MaskInput = "{double:-6.2}";
            tbSaldo30.Name = "tbSaldo30";
            tbSaldo30.Nullable = true;
            tbSaldo30.NullText = "0";
            tbSaldo30.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbSaldo30.PromptChar = ' ';
            tbSaldo30.Size = new System.Drawing.Size(98, 21);
            tbSaldo30.TabIndex = 631;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            label6.Location = new System.Drawing.Point(1456, 12);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 13);
            label6.TabIndex = 630;
            label6.Text = "Renter tilskrives nu";
            // 
            // tbDebitorRenteAll
            // 
            tbDebitorRenteAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.DarkGreen;
            appearance7.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbDebitorRenteAll.Appearance = appearance7;
            tbDebitorRenteAll.BackColor = System.Drawing.Color.White;
            tbDebitorRenteAll.Location = new System.Drawing.Point(1459, 28);
            tbDebitorRenteAll.MaskInput = "{double:-6.2}";
            tbDebitorRenteAll.Name = "tbDebitorRenteAll";
            tbDebitorRenteAll.Nullable = true;
            tbDebitorRenteAll.NullText = "0";
            tbDebitorRenteAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbDebitorRenteAll.PromptChar = ' ';
            tbDebitorRenteAll.Size = new System.Drawing.Size(98, 21);
            tbDebitorRenteAll.TabIndex = 629;
            // 
            // gridDebitor
            // 
            gridDebitor.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridDebitor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridDebitor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridDebitor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridDebitor.DisplayLayout.GroupByBox.Hidden = true;
            gridDebitor.DisplayLayout.MaxColScrollRegions = 1;
            gridDebitor.DisplayLayout.MaxRowScrollRegions = 1;
            gridDebitor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            gridDebitor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            gridDebitor.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            gridDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gridDebitor.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridDebitor.DisplayLayout.Override.CellPadding = 0;
            gridDebitor.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            gridDebitor.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            gridDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gridDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridDebitor.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            gridDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gridDebitor.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            gridDebitor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gridDebitor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridDebitor.DisplayLayout.UseFixedHeaders = true;
            gridDebitor.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            gridDebitor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            gridDebitor.Dock = System.Windows.Forms.DockStyle.Top;
            gridDebitor.Location = new System.Drawing.Point(0, 0);
            gridDebitor.Name = "gridDebitor";
            gridDebitor.Size = new System.Drawing.Size(1562, 268);
            gridDebitor.TabIndex = 548;
            gridDebitor.Text = "ultraGrid1";
            gridDebitor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(gridDebitor_InitializeLayout);
            gridDebitor.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(gridDebitor_InitializeRow);
            gridDebitor.AfterRowActivate += new System.EventHandler(gridDebitor_AfterRowActivate);
            gridDebitor.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(gridDebitor_DoubleClickRow);
            gridDebitor.MouseUp += new System.Windows.Forms.MouseEventHandler(gridDebitor_MouseUp);
            gridDebitor.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(gridDebitor_BeforeColumnChooserDisplayed);
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(gb_various);
            panel3.Controls.Add(buUnmarkAllFrom);
            panel3.Controls.Add(buMarkAllFrom);
            panel3.Controls.Add(gb_reminder);
            panel3.Controls.Add(gb_interest);
            panel3.Controls.Add(label15);
            panel3.Controls.Add(tbGebyrOverAll);
            panel3.Controls.Add(ultraPanel4);
            panel3.Controls.Add(ultraPanel3);
            panel3.Controls.Add(ultraPanel2);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(tbRenteOverAll);
            panel3.Controls.Add(pictureBox1);
            panel3.Controls.Add(pictureBox6);
            panel3.Controls.Add(pictureBox9);
            panel3.Controls.Add(buBeregn);
            panel3.Controls.Add(buReset);
            panel3.Controls.Add(buGodkend);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1564, 196);
            panel3.TabIndex = 622;
            panel3.Paint += new System.Windows.Forms.PaintEventHandler(panel3_Paint);
            // 
            // gb_various
            // 
            gb_various.Controls.Add(dtp_annex_date);
            gb_various.Controls.Add(label19);
            gb_various.Controls.Add(cbRykker);
            gb_various.Controls.Add(cbRente);
            gb_various.Controls.Add(dtp_rente_rykke_date);
            gb_various.Controls.Add(label2);
            gb_various.Location = new System.Drawing.Point(40, 5);
            gb_various.Name = "gb_various";
            gb_various.Size = new System.Drawing.Size(170, 149);
            gb_various.TabIndex = 666;
            gb_various.Text = " Generelt";
            // 
            // dtp_annex_date
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            dtp_annex_date.Appearance = appearance9;
            dtp_annex_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            dtp_annex_date.BackColor = System.Drawing.Color.White;
            dtp_annex_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtp_annex_date.Location = new System.Drawing.Point(15, 79);
            dtp_annex_date.Name = "dtp_annex_date";
            dtp_annex_date.NullText = "00-00-0000";
            dtp_annex_date.Size = new System.Drawing.Size(98, 21);
            dateTimeIncrement.Days = 1;
            dtp_annex_date.SpinIncrement = dateTimeIncrement;
            dtp_annex_date.TabIndex = 20;
            dtp_annex_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            dtp_annex_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtp_annex_date.ValueChanged += new System.EventHandler(dates_ValueChanged);
            dtp_annex_date.AfterCloseUp += new System.EventHandler(dates_AfterCloseUp);
            dtp_annex_date.Enter += new System.EventHandler(dates_Enter);
            dtp_annex_date.Leave += new System.EventHandler(dates_Leave);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(6, 65);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(56, 13);
            label19.TabIndex = 622;
            label19.Text = "Bilagsdato";
            // 
            // cbRykker
            // 
            cbRykker.AutoSize = true;
            cbRykker.Location = new System.Drawing.Point(15, 126);
            cbRykker.Name = "cbRykker";
            cbRykker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cbRykker.Size = new System.Drawing.Size(113, 17);
            cbRykker.TabIndex = 40;
            cbRykker.Text = "Udfør rykkerkørsel";
            cbRykker.CheckedChanged += new System.EventHandler(cbRykker_CheckedChanged);
            // 
            // cbRente
            // 
            cbRente.AutoSize = true;
            cbRente.Location = new System.Drawing.Point(15, 106);
            cbRente.Name = "cbRente";
            cbRente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cbRente.Size = new System.Drawing.Size(108, 17);
            cbRente.TabIndex = 30;
            cbRente.Text = "Udfør rentekørsel";
            cbRente.CheckedChanged += new System.EventHandler(cbRente_CheckedChanged);
            // 
            // dtp_rente_rykke_date
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            dtp_rente_rykke_date.Appearance = appearance10;
            dtp_rente_rykke_date.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            dtp_rente_rykke_date.BackColor = System.Drawing.Color.White;
            dtp_rente_rykke_date.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtp_rente_rykke_date.Location = new System.Drawing.Point(15, 38);
            dtp_rente_rykke_date.Name = "dtp_rente_rykke_date";
            dtp_rente_rykke_date.NullText = "00-00-0000";
            dtp_rente_rykke_date.Size = new System.Drawing.Size(98, 21);
            dateTimeIncrement2.Days = 1;
            dtp_rente_rykke_date.SpinIncrement = dateTimeIncrement2;
            dtp_rente_rykke_date.TabIndex = 10;
            dtp_rente_rykke_date.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            dtp_rente_rykke_date.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            dtp_rente_rykke_date.ValueChanged += new System.EventHandler(dates_ValueChanged);
            dtp_rente_rykke_date.AfterCloseUp += new System.EventHandler(dates_AfterCloseUp);
            dtp_rente_rykke_date.Enter += new System.EventHandler(dates_Enter);
            dtp_rente_rykke_date.Leave += new System.EventHandler(dates_Leave);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(94, 13);
            label2.TabIndex = 620;
            label2.Text = "Rente/rykker dato";
            // 
            // buUnmarkAllFrom
            // 
            appearance11.Image = (System.Drawing.Image)(resources.GetObject("appearance10.Image"));
            buUnmarkAllFrom.Appearance = appearance11;
            buUnmarkAllFrom.Location = new System.Drawing.Point(40, 160);
            buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            buUnmarkAllFrom.ShowOutline = false;
            buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            buUnmarkAllFrom.TabIndex = 665;
            buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buUnmarkAllFrom.Click += new System.EventHandler(buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance12.Image = (System.Drawing.Image)(resources.GetObject("appearance11.Image"));
            buMarkAllFrom.Appearance = appearance12;
            buMarkAllFrom.Location = new System.Drawing.Point(4, 160);
            buMarkAllFrom.Name = "buMarkAllFrom";
            buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            buMarkAllFrom.ShowOutline = false;
            buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            buMarkAllFrom.TabIndex = 664;
            buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buMarkAllFrom.Click += new System.EventHandler(buMarkAllFrom_Click);
            // 
            // gb_reminder
            // 
            gb_reminder.Controls.Add(label18);
            gb_reminder.Controls.Add(tbCountDays);
            gb_reminder.Controls.Add(cbRunThisRykkerKode);
            gb_reminder.Controls.Add(tbRenteGebyr);
            gb_reminder.Controls.Add(label8);
            gb_reminder.Controls.Add(label4);
            gb_reminder.Controls.Add(label7);
            gb_reminder.Enabled = false;
            gb_reminder.Location = new System.Drawing.Point(392, 5);
            gb_reminder.Name = "gb_reminder";
            gb_reminder.Size = new System.Drawing.Size(170, 149);
            gb_reminder.TabIndex = 650;
            gb_reminder.Text = "Rykker";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 24);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(105, 13);
            label18.TabIndex = 648;
            label18.Text = "Tilskriv denne rykker";
            // 
            // tbCountDays
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.DarkGreen;
            appearance13.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbCountDays.Appearance = appearance13;
            tbCountDays.BackColor = System.Drawing.Color.White;
            tbCountDays.Location = new System.Drawing.Point(70, 98);
            tbCountDays.MaskInput = "nn";
            tbCountDays.Name = "tbCountDays";
            tbCountDays.Nullable = true;
            tbCountDays.NullText = "0";
            tbCountDays.PromptChar = ' ';
            tbCountDays.Size = new System.Drawing.Size(85, 21);
            tbCountDays.TabIndex = 90;
            // 
            // cbRunThisRykkerKode
            // 
            appearance14.TextHAlignAsString = "Center";
            cbRunThisRykkerKode.Appearance = appearance14;
            cbRunThisRykkerKode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            cbRunThisRykkerKode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            cbRunThisRykkerKode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbRunThisRykkerKode.Location = new System.Drawing.Point(15, 41);
            cbRunThisRykkerKode.Name = "cbRunThisRykkerKode";
            cbRunThisRykkerKode.Size = new System.Drawing.Size(140, 21);
            cbRunThisRykkerKode.TabIndex = 70;
            // 
            // tbRenteGebyr
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.DarkGreen;
            appearance15.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbRenteGebyr.Appearance = appearance15;
            tbRenteGebyr.BackColor = System.Drawing.Color.White;
            tbRenteGebyr.Location = new System.Drawing.Point(70, 71);
            tbRenteGebyr.MaskInput = "{double:-6.2}";
            tbRenteGebyr.Name = "tbRenteGebyr";
            tbRenteGebyr.Nullable = true;
            tbRenteGebyr.NullText = "0";
            tbRenteGebyr.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbRenteGebyr.PromptChar = ' ';
            tbRenteGebyr.Size = new System.Drawing.Size(85, 21);
            tbRenteGebyr.TabIndex = 80;
            tbRenteGebyr.Enter += new System.EventHandler(tbx_enter);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(10, 125);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(142, 13);
            label8.TabIndex = 642;
            label8.Text = "min. dage siden sidste kørsel";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 75);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 13);
            label4.TabIndex = 630;
            label4.Text = "Gebyr";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 104);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(58, 13);
            label7.TabIndex = 641;
            label7.Text = "Antal dage";
            // 
            // gb_interest
            // 
            gb_interest.Controls.Add(cbRenteMetode);
            gb_interest.Controls.Add(label3);
            gb_interest.Controls.Add(tbRenteSats);
            gb_interest.Controls.Add(label1);
            gb_interest.Enabled = false;
            gb_interest.Location = new System.Drawing.Point(216, 5);
            gb_interest.Name = "gb_interest";
            gb_interest.Size = new System.Drawing.Size(170, 149);
            gb_interest.TabIndex = 649;
            gb_interest.Text = "Rente";
            // 
            // cbRenteMetode
            // 
            appearance16.TextHAlignAsString = "Center";
            cbRenteMetode.Appearance = appearance16;
            cbRenteMetode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            cbRenteMetode.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            cbRenteMetode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            cbRenteMetode.Location = new System.Drawing.Point(15, 41);
            cbRenteMetode.Name = "cbRenteMetode";
            cbRenteMetode.Size = new System.Drawing.Size(140, 21);
            cbRenteMetode.TabIndex = 50;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(10, 24);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(97, 13);
            label3.TabIndex = 622;
            label3.Text = "Vælg rente metode";
            // 
            // tbRenteSats
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.DarkGreen;
            appearance17.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbRenteSats.Appearance = appearance17;
            tbRenteSats.BackColor = System.Drawing.Color.White;
            tbRenteSats.Location = new System.Drawing.Point(72, 71);
            tbRenteSats.MaskInput = "{double:-6.2}";
            tbRenteSats.Name = "tbRenteSats";
            tbRenteSats.Nullable = true;
            tbRenteSats.NullText = "0";
            tbRenteSats.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbRenteSats.PromptChar = ' ';
            tbRenteSats.Size = new System.Drawing.Size(85, 21);
            tbRenteSats.TabIndex = 60;
            tbRenteSats.Enter += new System.EventHandler(tbx_enter);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 75);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(55, 13);
            label1.TabIndex = 628;
            label1.Text = "Rentesats";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(793, 56);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(54, 13);
            label15.TabIndex = 645;
            label15.Text = "Gebyr i alt";
            // 
            // tbGebyrOverAll
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.DarkGreen;
            appearance18.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbGebyrOverAll.Appearance = appearance18;
            tbGebyrOverAll.BackColor = System.Drawing.Color.White;
            tbGebyrOverAll.Location = new System.Drawing.Point(879, 52);
            tbGebyrOverAll.MaskInput = "{double:-6.2}";
            tbGebyrOverAll.Name = "tbGebyrOverAll";
            tbGebyrOverAll.Nullable = true;
            tbGebyrOverAll.NullText = "0";
            tbGebyrOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbGebyrOverAll.PromptChar = ' ';
            tbGebyrOverAll.Size = new System.Drawing.Size(120, 21);
            tbGebyrOverAll.TabIndex = 130;
            tbGebyrOverAll.Enter += new System.EventHandler(tbx_enter);
            // 
            // ultraPanel4
            // 
            appearance19.StyleResourceName = "DefaultLineSeparator";
            ultraPanel4.Appearance = appearance19;
            ultraPanel4.Location = new System.Drawing.Point(764, 27);
            ultraPanel4.Name = "ultraPanel4";
            ultraPanel4.Size = new System.Drawing.Size(2, 115);
            ultraPanel4.TabIndex = 638;
            // 
            // ultraPanel3
            // 
            appearance20.StyleResourceName = "DefaultLineSeparator";
            ultraPanel3.Appearance = appearance20;
            ultraPanel3.Location = new System.Drawing.Point(14, 29);
            ultraPanel3.Name = "ultraPanel3";
            ultraPanel3.Size = new System.Drawing.Size(2, 115);
            ultraPanel3.TabIndex = 637;
            // 
            // ultraPanel2
            // 
            appearance21.StyleResourceName = "DefaultLineSeparator";
            ultraPanel2.Appearance = appearance21;
            ultraPanel2.Location = new System.Drawing.Point(581, 28);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new System.Drawing.Size(2, 115);
            ultraPanel2.TabIndex = 636;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(793, 29);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(81, 13);
            label5.TabIndex = 632;
            label5.Text = "Rentebeløb i alt";
            // 
            // tbRenteOverAll
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.ForeColor = System.Drawing.Color.DarkGreen;
            appearance22.ForeColorDisabled = System.Drawing.Color.DarkGreen;
            tbRenteOverAll.Appearance = appearance22;
            tbRenteOverAll.BackColor = System.Drawing.Color.White;
            tbRenteOverAll.Location = new System.Drawing.Point(879, 25);
            tbRenteOverAll.MaskInput = "{double:-6.2}";
            tbRenteOverAll.Name = "tbRenteOverAll";
            tbRenteOverAll.Nullable = true;
            tbRenteOverAll.NullText = "0";
            tbRenteOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tbRenteOverAll.PromptChar = ' ';
            tbRenteOverAll.Size = new System.Drawing.Size(120, 21);
            tbRenteOverAll.TabIndex = 120;
            tbRenteOverAll.Enter += new System.EventHandler(tbx_enter);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
            pictureBox1.Location = new System.Drawing.Point(764, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 20);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 606;
            pictureBox1.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = (System.Drawing.Image)(resources.GetObject("pictureBox6.Image"));
            pictureBox6.Location = new System.Drawing.Point(14, 5);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(20, 20);
            pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox6.TabIndex = 616;
            pictureBox6.TabStop = false;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = (System.Drawing.Image)(resources.GetObject("pictureBox9.Image"));
            pictureBox9.Location = new System.Drawing.Point(581, 5);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new System.Drawing.Size(20, 20);
            pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox9.TabIndex = 618;
            pictureBox9.TabStop = false;
            // 
            // buBeregn
            // 
            appearance23.StyleResourceName = "btn_blue_120_40";
            buBeregn.Appearance = appearance23;
            buBeregn.Location = new System.Drawing.Point(607, 33);
            buBeregn.Name = "buBeregn";
            buBeregn.Padding = new System.Drawing.Size(3, 0);
            buBeregn.ShowOutline = false;
            buBeregn.Size = new System.Drawing.Size(120, 40);
            buBeregn.TabIndex = 693;
            buBeregn.TabStop = false;
            buBeregn.Text = "Beregn";
            buBeregn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buBeregn.Click += new System.EventHandler(buBeregn_Click);
            // 
            // buReset
            // 
            appearance24.StyleResourceName = "btn_yellow_120_40";
            buReset.Appearance = appearance24;
            buReset.Enabled = false;
            buReset.Location = new System.Drawing.Point(607, 84);
            buReset.Name = "buReset";
            buReset.Padding = new System.Drawing.Size(3, 0);
            buReset.ShowOutline = false;
            buReset.Size = new System.Drawing.Size(120, 40);
            buReset.TabIndex = 694;
            buReset.TabStop = false;
            buReset.Text = "Nulstil";
            buReset.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buReset.Click += new System.EventHandler(buReset_Click);
            // 
            // buGodkend
            // 
            appearance8.StyleResourceName = "btn_green_120_40";
            buGodkend.Appearance = appearance8;
            buGodkend.Enabled = false;
            buGodkend.Location = new System.Drawing.Point(879, 84);
            buGodkend.Name = "buGodkend";
            buGodkend.Padding = new System.Drawing.Size(3, 0);
            buGodkend.ShowOutline = false;
            buGodkend.Size = new System.Drawing.Size(120, 40);
            buGodkend.TabIndex = 692;
            buGodkend.TabStop = false;
            buGodkend.Text = "Udfør";
            buGodkend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buGodkend.Click += new System.EventHandler(buGodkend_Click);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            _AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            _AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = ultraFormManager1;
            _AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            _AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            _AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 786);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            _AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            _AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = ultraFormManager1;
            _AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1572, 32);
            _AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            _AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 786);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            _AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            _AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = ultraFormManager1;
            _AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            _AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1580, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = ultraFormManager1;
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 818);
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            _AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1580, 8);
            // 
            // Rentekørsel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1580, 826);
            Controls.Add(AbbCharging_Fill_Panel);
            Controls.Add(_AbbCharging_UltraFormManager_Dock_Area_Left);
            Controls.Add(_AbbCharging_UltraFormManager_Dock_Area_Right);
            Controls.Add(_AbbCharging_UltraFormManager_Dock_Area_Top);
            Controls.Add(_AbbCharging_UltraFormManager_Dock_Area_Bottom);
            Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            Name = "Rentekørsel";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Rentekørsel";
            Load += new System.EventHandler(Rentekørsel_Load);
            Shown += new System.EventHandler(Rentekørsel_Shown);
            ((System.ComponentModel.ISupportInitialize)(ultraFormManager1)).EndInit();
            AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            AbbCharging_Fill_Panel.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridPoster)).EndInit();
            panelBund.ClientArea.ResumeLayout(false);
            panelBund.ClientArea.PerformLayout();
            panelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tbSaldoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbSaldo30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbDebitorRenteAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridDebitor)).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_various)).EndInit();
            gb_various.ResumeLayout(false);
            gb_various.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dtp_annex_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbRykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtp_rente_rykke_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gb_reminder)).EndInit();
            gb_reminder.ResumeLayout(false);
            gb_reminder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbCountDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbRunThisRykkerKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbRenteGebyr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gb_interest)).EndInit();
            gb_interest.ResumeLayout(false);
            gb_interest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cbRenteMetode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbRenteSats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbGebyrOverAll)).EndInit();
            ultraPanel4.ResumeLayout(false);
            ultraPanel3.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tbRenteOverAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDesktopAlert1)).EndInit();
            ResumeLayout(false);
        }
    }
}
