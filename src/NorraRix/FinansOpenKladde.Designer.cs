using System;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;


namespace NorraRix
{
    public partial class FinansOpenKladde : System.Windows.Forms.Form
    {

        #region Infragistics Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53411 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance270 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance300 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance289 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance465 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance787 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance765 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance546 = new Infragistics.Win.Appearance();
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.FinansKassekladde_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridFinansLinje = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbDkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMkontoNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKurs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbNettoBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.cbValuta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbBalanceSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbKreditSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDebitSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbMedlemKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbKreditorKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDebitorKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFinansKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this._FinansKassekladde_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.FinansKassekladde_Fill_Panel.ClientArea.SuspendLayout();
            this.FinansKassekladde_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansLinje)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).BeginInit();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedlemKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKreditorKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebitorKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // FinansKassekladde_Fill_Panel
            // 
            // 
            // FinansKassekladde_Fill_Panel.ClientArea
            // 
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.gridFinansLinje);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.FinansKassekladde_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.FinansKassekladde_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FinansKassekladde_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinansKassekladde_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.FinansKassekladde_Fill_Panel.Name = "FinansKassekladde_Fill_Panel";
            this.FinansKassekladde_Fill_Panel.Size = new System.Drawing.Size(869, 567);
            this.FinansKassekladde_Fill_Panel.TabIndex = 0;
            // 
            // gridFinansLinje
            // 
            this.gridFinansLinje.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridFinansLinje.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gridFinansLinje.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gridFinansLinje.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFinansLinje.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFinansLinje.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFinansLinje.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansLinje.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFinansLinje.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFinansLinje.DisplayLayout.Override.CellPadding = 0;
            this.gridFinansLinje.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gridFinansLinje.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridFinansLinje.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFinansLinje.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
            this.gridFinansLinje.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFinansLinje.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFinansLinje.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFinansLinje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinansLinje.Location = new System.Drawing.Point(0, 75);
            this.gridFinansLinje.Name = "gridFinansLinje";
            this.gridFinansLinje.Size = new System.Drawing.Size(869, 405);
            this.gridFinansLinje.TabIndex = 2;
            this.gridFinansLinje.Text = "ultraGrid1";
            this.gridFinansLinje.AfterCellActivate += new System.EventHandler(this.gridFinansLinje_AfterCellActivate);
            this.gridFinansLinje.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellUpdate);
            this.gridFinansLinje.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFinansLinje_InitializeLayout);
            this.gridFinansLinje.InitializeRow += new InitializeRowEventHandler(this.gridFinansLinje_InitializeRow);
            this.gridFinansLinje.AfterRowActivate += new System.EventHandler(this.gridFinansLinje_AfterRowActivate);
            this.gridFinansLinje.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_AfterRowUpdate);
            this.gridFinansLinje.AfterRowCancelUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFinansLinje_AfterRowCancelUpdate);
            this.gridFinansLinje.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridFinansLinje_BeforeRowUpdate);
            this.gridFinansLinje.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_AfterCellCancelUpdate);
            this.gridFinansLinje.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFinansLinje_CellChange);
            this.gridFinansLinje.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeCellDeactivate);
            this.gridFinansLinje.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridFinansLinje_BeforeRowDeactivate);
            this.gridFinansLinje.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gridFinansLinje_ClickCell);
            this.gridFinansLinje.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.gridFinansLinje_AfterColPosChanged);
            this.gridFinansLinje.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridFinansLinje_MouseClick);
            // 
            // PanelBund
            // 
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.gbTotaler);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 480);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(869, 87);
            this.PanelBund.TabIndex = 1;
            this.PanelBund.TabStop = false;
            // 
            // gbTotaler
            // 
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.Appearance = appearance11;
            this.gbTotaler.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded1;
            this.gbTotaler.Controls.Add(this.tbDkontoNavn);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.label2);
            this.gbTotaler.Controls.Add(this.tbMomsBelob);
            this.gbTotaler.Controls.Add(this.tbMkontoNavn);
            this.gbTotaler.Controls.Add(this.label8);
            this.gbTotaler.Controls.Add(this.label3);
            this.gbTotaler.Controls.Add(this.tbMomsProcent);
            this.gbTotaler.Controls.Add(this.label6);
            this.gbTotaler.Controls.Add(this.label5);
            this.gbTotaler.Controls.Add(this.tbKurs);
            this.gbTotaler.Controls.Add(this.tbNettoBelob);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.cbValuta);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance28.FontData.SizeInPoints = 10F;
            appearance28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.HeaderAppearance = appearance28;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(869, 87);
            this.gbTotaler.TabIndex = 567;
            this.gbTotaler.Text = "Linje informationer";
            this.gbTotaler.UseAppStyling = false;
            // 
            // tbDkontoNavn
            // 
            appearance20.BackColor = System.Drawing.Color.Silver;
            appearance20.BackColorDisabled = System.Drawing.Color.Silver;
            appearance20.TextHAlignAsString = "Left";
            this.tbDkontoNavn.Appearance = appearance20;
            this.tbDkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbDkontoNavn.Location = new System.Drawing.Point(20, 45);
            this.tbDkontoNavn.Name = "tbDkontoNavn";
            this.tbDkontoNavn.ReadOnly = true;
            this.tbDkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbDkontoNavn.TabIndex = 16;
            this.tbDkontoNavn.TabStop = false;
            this.tbDkontoNavn.UseAppStyling = false;
            this.tbDkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(495, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Momsbeløb";
            this.label14.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Kontonavn";
            // 
            // tbMomsBelob
            // 
            appearance21.BackColor = System.Drawing.Color.Silver;
            appearance21.BackColorDisabled = System.Drawing.Color.Silver;
            appearance21.TextHAlignAsString = "Right";
            this.tbMomsBelob.Appearance = appearance21;
            this.tbMomsBelob.BackColor = System.Drawing.Color.Silver;
            this.tbMomsBelob.Location = new System.Drawing.Point(498, 45);
            this.tbMomsBelob.Name = "tbMomsBelob";
            this.tbMomsBelob.ReadOnly = true;
            this.tbMomsBelob.Size = new System.Drawing.Size(85, 19);
            this.tbMomsBelob.TabIndex = 44;
            this.tbMomsBelob.TabStop = false;
            this.tbMomsBelob.UseAppStyling = false;
            this.tbMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbMomsBelob.Visible = false;
            // 
            // tbMkontoNavn
            // 
            appearance27.BackColor = System.Drawing.Color.Silver;
            appearance27.BackColorDisabled = System.Drawing.Color.Silver;
            appearance27.TextHAlignAsString = "Left";
            this.tbMkontoNavn.Appearance = appearance27;
            this.tbMkontoNavn.BackColor = System.Drawing.Color.Silver;
            this.tbMkontoNavn.Location = new System.Drawing.Point(186, 45);
            this.tbMkontoNavn.Name = "tbMkontoNavn";
            this.tbMkontoNavn.ReadOnly = true;
            this.tbMkontoNavn.Size = new System.Drawing.Size(150, 19);
            this.tbMkontoNavn.TabIndex = 24;
            this.tbMkontoNavn.TabStop = false;
            this.tbMkontoNavn.UseAppStyling = false;
            this.tbMkontoNavn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(440, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Moms%";
            this.label8.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(183, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Mod Kontonavn";
            // 
            // tbMomsProcent
            // 
            appearance25.BackColor = System.Drawing.Color.Silver;
            appearance25.BackColorDisabled = System.Drawing.Color.Silver;
            appearance25.TextHAlignAsString = "Center";
            this.tbMomsProcent.Appearance = appearance25;
            this.tbMomsProcent.BackColor = System.Drawing.Color.Silver;
            this.tbMomsProcent.Location = new System.Drawing.Point(443, 45);
            this.tbMomsProcent.Name = "tbMomsProcent";
            this.tbMomsProcent.ReadOnly = true;
            this.tbMomsProcent.Size = new System.Drawing.Size(49, 19);
            this.tbMomsProcent.TabIndex = 42;
            this.tbMomsProcent.TabStop = false;
            this.tbMomsProcent.UseAppStyling = false;
            this.tbMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbMomsProcent.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(605, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Valuta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(349, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Nettobeløb";
            this.label5.Visible = false;
            // 
            // tbKurs
            // 
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColorDisabled = System.Drawing.Color.Silver;
            appearance2.TextHAlignAsString = "Right";
            this.tbKurs.Appearance = appearance2;
            this.tbKurs.BackColor = System.Drawing.Color.Silver;
            this.tbKurs.Location = new System.Drawing.Point(689, 45);
            this.tbKurs.Name = "tbKurs";
            this.tbKurs.ReadOnly = true;
            this.tbKurs.Size = new System.Drawing.Size(85, 21);
            this.tbKurs.TabIndex = 32;
            this.tbKurs.TabStop = false;
            this.tbKurs.UseAppStyling = false;
            // 
            // tbNettoBelob
            // 
            appearance8.BackColor = System.Drawing.Color.Silver;
            appearance8.BackColorDisabled = System.Drawing.Color.Silver;
            appearance8.TextHAlignAsString = "Right";
            this.tbNettoBelob.Appearance = appearance8;
            this.tbNettoBelob.BackColor = System.Drawing.Color.Silver;
            this.tbNettoBelob.Location = new System.Drawing.Point(352, 45);
            this.tbNettoBelob.Name = "tbNettoBelob";
            this.tbNettoBelob.ReadOnly = true;
            this.tbNettoBelob.Size = new System.Drawing.Size(85, 19);
            this.tbNettoBelob.TabIndex = 40;
            this.tbNettoBelob.TabStop = false;
            this.tbNettoBelob.UseAppStyling = false;
            this.tbNettoBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbNettoBelob.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(686, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Valutakurs";
            // 
            // cbValuta
            // 
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValuta.DisplayLayout.Appearance = appearance26;
            this.cbValuta.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbValuta.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.cbValuta.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance33.BackColor2 = System.Drawing.SystemColors.Control;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValuta.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
            this.cbValuta.DisplayLayout.MaxColScrollRegions = 1;
            this.cbValuta.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValuta.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValuta.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.cbValuta.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbValuta.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.CardAreaAppearance = appearance37;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbValuta.DisplayLayout.Override.CellAppearance = appearance36;
            this.cbValuta.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbValuta.DisplayLayout.Override.CellPadding = 0;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValuta.DisplayLayout.Override.GroupByRowAppearance = appearance38;
            appearance39.TextHAlignAsString = "Left";
            this.cbValuta.DisplayLayout.Override.HeaderAppearance = appearance39;
            this.cbValuta.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbValuta.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            this.cbValuta.DisplayLayout.Override.RowAppearance = appearance44;
            this.cbValuta.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValuta.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.cbValuta.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbValuta.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbValuta.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbValuta.Location = new System.Drawing.Point(608, 45);
            this.cbValuta.Name = "cbValuta";
            this.cbValuta.ReadOnly = true;
            this.cbValuta.Size = new System.Drawing.Size(75, 22);
            this.cbValuta.TabIndex = 39;
            this.cbValuta.TabStop = false;
            this.cbValuta.UseAppStyling = false;
            this.cbValuta.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValuta_InitializeLayout);
            this.cbValuta.AfterCloseUp += new System.EventHandler(this.cbValuta_AfterCloseUp);
            this.cbValuta.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbValuta_RowSelected);
            // 
            // PanelTop
            // 
            // 
            // PanelTop.ClientArea
            // 
            this.PanelTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(869, 75);
            this.PanelTop.TabIndex = 0;
            this.PanelTop.TabStop = false;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded1;
            this.ultraGroupBox1.Controls.Add(this.tbBalanceSaldo);
            this.ultraGroupBox1.Controls.Add(this.label12);
            this.ultraGroupBox1.Controls.Add(this.tbKreditSaldo);
            this.ultraGroupBox1.Controls.Add(this.label11);
            this.ultraGroupBox1.Controls.Add(this.tbDebitSaldo);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.cbDimension);
            this.ultraGroupBox1.Controls.Add(this.cbMedlemKonto);
            this.ultraGroupBox1.Controls.Add(this.cbKreditorKonto);
            this.ultraGroupBox1.Controls.Add(this.cbDebitorKonto);
            this.ultraGroupBox1.Controls.Add(this.cbFinansKonto);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance55.FontData.SizeInPoints = 10F;
            appearance55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance55;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(869, 75);
            this.ultraGroupBox1.TabIndex = 44;
            this.ultraGroupBox1.Text = "Beholdninger";
            this.ultraGroupBox1.UseAppStyling = false;
            // 
            // tbBalanceSaldo
            // 
            appearance51.BackColor = System.Drawing.Color.Silver;
            appearance51.BackColorDisabled = System.Drawing.Color.Silver;
            appearance51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance51.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance51.TextHAlignAsString = "Right";
            this.tbBalanceSaldo.Appearance = appearance51;
            this.tbBalanceSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbBalanceSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBalanceSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbBalanceSaldo.Enabled = false;
            this.tbBalanceSaldo.Location = new System.Drawing.Point(689, 32);
            this.tbBalanceSaldo.Name = "tbBalanceSaldo";
            this.tbBalanceSaldo.NullText = "0,00";
            this.tbBalanceSaldo.ReadOnly = true;
            this.tbBalanceSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbBalanceSaldo.TabIndex = 25;
            this.tbBalanceSaldo.TabStop = false;
            this.tbBalanceSaldo.Text = "0,00";
            this.tbBalanceSaldo.UseAppStyling = false;
            this.tbBalanceSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(634, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Balance:";
            // 
            // tbKreditSaldo
            // 
            appearance53.BackColor = System.Drawing.Color.Silver;
            appearance53.BackColorDisabled = System.Drawing.Color.Silver;
            appearance53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance53.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance53.TextHAlignAsString = "Right";
            this.tbKreditSaldo.Appearance = appearance53;
            this.tbKreditSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbKreditSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbKreditSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbKreditSaldo.Enabled = false;
            this.tbKreditSaldo.Location = new System.Drawing.Point(543, 32);
            this.tbKreditSaldo.Name = "tbKreditSaldo";
            this.tbKreditSaldo.NullText = "0,00";
            this.tbKreditSaldo.ReadOnly = true;
            this.tbKreditSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbKreditSaldo.TabIndex = 24;
            this.tbKreditSaldo.TabStop = false;
            this.tbKreditSaldo.Text = "0,00";
            this.tbKreditSaldo.UseAppStyling = false;
            this.tbKreditSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(482, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Krediteret:";
            // 
            // tbDebitSaldo
            // 
            appearance54.BackColor = System.Drawing.Color.Silver;
            appearance54.BackColorDisabled = System.Drawing.Color.Silver;
            appearance54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance54.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance54.TextHAlignAsString = "Right";
            this.tbDebitSaldo.Appearance = appearance54;
            this.tbDebitSaldo.BackColor = System.Drawing.Color.Silver;
            this.tbDebitSaldo.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbDebitSaldo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.tbDebitSaldo.Enabled = false;
            this.tbDebitSaldo.Location = new System.Drawing.Point(391, 32);
            this.tbDebitSaldo.Name = "tbDebitSaldo";
            this.tbDebitSaldo.NullText = "0,00";
            this.tbDebitSaldo.ReadOnly = true;
            this.tbDebitSaldo.Size = new System.Drawing.Size(85, 19);
            this.tbDebitSaldo.TabIndex = 23;
            this.tbDebitSaldo.TabStop = false;
            this.tbDebitSaldo.Text = "0,00";
            this.tbDebitSaldo.UseAppStyling = false;
            this.tbDebitSaldo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(332, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Debiteret:";
            // 
            // cbDimension
            // 
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDimension.DisplayLayout.Appearance = appearance56;
            this.cbDimension.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDimension.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.cbDimension.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance59.BackColor2 = System.Drawing.SystemColors.Control;
            appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDimension.DisplayLayout.GroupByBox.PromptAppearance = appearance59;
            this.cbDimension.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDimension.DisplayLayout.MaxRowScrollRegions = 1;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDimension.DisplayLayout.Override.ActiveCellAppearance = appearance60;
            appearance65.BackColor = System.Drawing.SystemColors.Highlight;
            appearance65.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDimension.DisplayLayout.Override.ActiveRowAppearance = appearance65;
            this.cbDimension.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDimension.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDimension.DisplayLayout.Override.CellAppearance = appearance62;
            this.cbDimension.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDimension.DisplayLayout.Override.CellPadding = 0;
            appearance68.BackColor = System.Drawing.SystemColors.Control;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDimension.DisplayLayout.Override.GroupByRowAppearance = appearance68;
            appearance66.TextHAlignAsString = "Left";
            this.cbDimension.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.cbDimension.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDimension.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.cbDimension.DisplayLayout.Override.RowAppearance = appearance43;
            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDimension.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            this.cbDimension.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDimension.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDimension.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDimension.LimitToList = true;
            this.cbDimension.Location = new System.Drawing.Point(194, 29);
            this.cbDimension.Name = "cbDimension";
            this.cbDimension.Size = new System.Drawing.Size(40, 22);
            this.cbDimension.TabIndex = 65;
            this.cbDimension.Text = "cbDimension";
            this.cbDimension.Visible = false;
            this.cbDimension.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDimension_InitializeLayout);
            this.cbDimension.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbDimension_RowSelected);
            // 
            // cbMedlemKonto
            // 
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMedlemKonto.DisplayLayout.Appearance = appearance63;
            this.cbMedlemKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMedlemKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance71.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance71.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedlemKonto.DisplayLayout.GroupByBox.Appearance = appearance71;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedlemKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance74;
            this.cbMedlemKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance72.BackColor2 = System.Drawing.SystemColors.Control;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMedlemKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance72;
            this.cbMedlemKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMedlemKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMedlemKonto.DisplayLayout.Override.ActiveCellAppearance = appearance76;
            appearance77.BackColor = System.Drawing.SystemColors.Highlight;
            appearance77.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMedlemKonto.DisplayLayout.Override.ActiveRowAppearance = appearance77;
            this.cbMedlemKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMedlemKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.cbMedlemKonto.DisplayLayout.Override.CardAreaAppearance = appearance3;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMedlemKonto.DisplayLayout.Override.CellAppearance = appearance19;
            this.cbMedlemKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMedlemKonto.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMedlemKonto.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance53411.TextHAlignAsString = "Left";
            this.cbMedlemKonto.DisplayLayout.Override.HeaderAppearance = appearance53411;
            this.cbMedlemKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMedlemKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.cbMedlemKonto.DisplayLayout.Override.RowAppearance = appearance10;
            this.cbMedlemKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMedlemKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.cbMedlemKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMedlemKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMedlemKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMedlemKonto.LimitToList = true;
            this.cbMedlemKonto.Location = new System.Drawing.Point(148, 29);
            this.cbMedlemKonto.Name = "cbMedlemKonto";
            this.cbMedlemKonto.Size = new System.Drawing.Size(40, 22);
            this.cbMedlemKonto.TabIndex = 64;
            this.cbMedlemKonto.Text = "cbMedlemKonto";
            this.cbMedlemKonto.Visible = false;
            this.cbMedlemKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedlemKonto_InitializeLayout);
            this.cbMedlemKonto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbMedlemKonto_RowSelected);
            // 
            // cbKreditorKonto
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbKreditorKonto.DisplayLayout.Appearance = appearance9;
            this.cbKreditorKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbKreditorKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance120.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance120.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKreditorKonto.DisplayLayout.GroupByBox.Appearance = appearance120;
            appearance121.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKreditorKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance121;
            this.cbKreditorKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance123.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance123.BackColor2 = System.Drawing.SystemColors.Control;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance123.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbKreditorKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance123;
            this.cbKreditorKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbKreditorKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            appearance110.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbKreditorKonto.DisplayLayout.Override.ActiveCellAppearance = appearance110;
            appearance118.BackColor = System.Drawing.SystemColors.Highlight;
            appearance118.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbKreditorKonto.DisplayLayout.Override.ActiveRowAppearance = appearance118;
            this.cbKreditorKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbKreditorKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            this.cbKreditorKonto.DisplayLayout.Override.CardAreaAppearance = appearance119;
            appearance100.BorderColor = System.Drawing.Color.Silver;
            appearance100.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbKreditorKonto.DisplayLayout.Override.CellAppearance = appearance100;
            this.cbKreditorKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbKreditorKonto.DisplayLayout.Override.CellPadding = 0;
            appearance289.BackColor = System.Drawing.SystemColors.Control;
            appearance289.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance289.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance289.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance289.BorderColor = System.Drawing.SystemColors.Window;
            this.cbKreditorKonto.DisplayLayout.Override.GroupByRowAppearance = appearance289;
            appearance239.TextHAlignAsString = "Left";
            this.cbKreditorKonto.DisplayLayout.Override.HeaderAppearance = appearance239;
            this.cbKreditorKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbKreditorKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance199.BackColor = System.Drawing.SystemColors.Window;
            appearance199.BorderColor = System.Drawing.Color.Silver;
            this.cbKreditorKonto.DisplayLayout.Override.RowAppearance = appearance199;
            this.cbKreditorKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance166.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbKreditorKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance166;
            this.cbKreditorKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbKreditorKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbKreditorKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbKreditorKonto.LimitToList = true;
            this.cbKreditorKonto.Location = new System.Drawing.Point(102, 29);
            this.cbKreditorKonto.Name = "cbKreditorKonto";
            this.cbKreditorKonto.Size = new System.Drawing.Size(40, 22);
            this.cbKreditorKonto.TabIndex = 33;
            this.cbKreditorKonto.Text = "cbKreditorKonto";
            this.cbKreditorKonto.Visible = false;
            this.cbKreditorKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbKreditorKonto_InitializeLayout);
            this.cbKreditorKonto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbKreditorKonto_RowSelected);
            // 
            // cbDebitorKonto
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDebitorKonto.DisplayLayout.Appearance = appearance15;
            this.cbDebitorKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDebitorKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance169177.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance169177.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance169177.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance169177.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebitorKonto.DisplayLayout.GroupByBox.Appearance = appearance169177;
            appearance179.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebitorKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance179;
            this.cbDebitorKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance168.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance168.BackColor2 = System.Drawing.SystemColors.Control;
            appearance168.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance168.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDebitorKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance168;
            this.cbDebitorKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDebitorKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDebitorKonto.DisplayLayout.Override.ActiveCellAppearance = appearance106;
            appearance156.BackColor = System.Drawing.SystemColors.Highlight;
            appearance156.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDebitorKonto.DisplayLayout.Override.ActiveRowAppearance = appearance156;
            this.cbDebitorKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDebitorKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance230.BackColor = System.Drawing.SystemColors.Window;
            this.cbDebitorKonto.DisplayLayout.Override.CardAreaAppearance = appearance230;
            appearance270.BorderColor = System.Drawing.Color.Silver;
            appearance270.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDebitorKonto.DisplayLayout.Override.CellAppearance = appearance270;
            this.cbDebitorKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbDebitorKonto.DisplayLayout.Override.CellPadding = 0;
            appearance300.BackColor = System.Drawing.SystemColors.Control;
            appearance300.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance300.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance300.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance300.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDebitorKonto.DisplayLayout.Override.GroupByRowAppearance = appearance300;
            appearance108.TextHAlignAsString = "Left";
            this.cbDebitorKonto.DisplayLayout.Override.HeaderAppearance = appearance108;
            this.cbDebitorKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbDebitorKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            appearance137.BorderColor = System.Drawing.Color.Silver;
            this.cbDebitorKonto.DisplayLayout.Override.RowAppearance = appearance137;
            this.cbDebitorKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDebitorKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance100100;
            this.cbDebitorKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDebitorKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDebitorKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDebitorKonto.LimitToList = true;
            this.cbDebitorKonto.Location = new System.Drawing.Point(56, 29);
            this.cbDebitorKonto.Name = "cbDebitorKonto";
            this.cbDebitorKonto.Size = new System.Drawing.Size(40, 22);
            this.cbDebitorKonto.TabIndex = 31;
            this.cbDebitorKonto.Text = "cbDebitorKonto";
            this.cbDebitorKonto.Visible = false;
            this.cbDebitorKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDebitorKonto_InitializeLayout);
            this.cbDebitorKonto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbDebitorKonto_RowSelected);
            // 
            // cbFinansKonto
            // 
            this.cbFinansKonto.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            appearance167234.BackColor = System.Drawing.SystemColors.Window;
            appearance167234.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbFinansKonto.DisplayLayout.Appearance = appearance167234;
            this.cbFinansKonto.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbFinansKonto.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance222.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance222.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance222.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance222.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.GroupByBox.Appearance = appearance222;
            appearance188.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance188;
            this.cbFinansKonto.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance132.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance132.BackColor2 = System.Drawing.SystemColors.Control;
            appearance132.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance132.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbFinansKonto.DisplayLayout.GroupByBox.PromptAppearance = appearance132;
            this.cbFinansKonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cbFinansKonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance142.BackColor = System.Drawing.SystemColors.Window;
            appearance142.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveCellAppearance = appearance142;
            appearance141.BackColor = System.Drawing.SystemColors.Highlight;
            appearance141.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbFinansKonto.DisplayLayout.Override.ActiveRowAppearance = appearance141;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbFinansKonto.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance143.BackColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.CardAreaAppearance = appearance143;
            appearance129.BorderColor = System.Drawing.Color.Silver;
            appearance129.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbFinansKonto.DisplayLayout.Override.CellAppearance = appearance129;
            this.cbFinansKonto.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbFinansKonto.DisplayLayout.Override.CellPadding = 0;
            appearance465.BackColor = System.Drawing.SystemColors.Control;
            appearance465.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance465.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance465.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance465.BorderColor = System.Drawing.SystemColors.Window;
            this.cbFinansKonto.DisplayLayout.Override.GroupByRowAppearance = appearance465;
            appearance787.TextHAlignAsString = "Left";
            this.cbFinansKonto.DisplayLayout.Override.HeaderAppearance = appearance787;
            this.cbFinansKonto.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbFinansKonto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance765.BackColor = System.Drawing.SystemColors.Window;
            appearance765.BorderColor = System.Drawing.Color.Silver;
            this.cbFinansKonto.DisplayLayout.Override.RowAppearance = appearance765;
            this.cbFinansKonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance546.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbFinansKonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance546;
            this.cbFinansKonto.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbFinansKonto.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbFinansKonto.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbFinansKonto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbFinansKonto.LimitToList = true;
            this.cbFinansKonto.Location = new System.Drawing.Point(10, 29);
            this.cbFinansKonto.Name = "cbFinansKonto";
            this.cbFinansKonto.Size = new System.Drawing.Size(40, 22);
            this.cbFinansKonto.TabIndex = 32;
            this.cbFinansKonto.Visible = false;
            this.cbFinansKonto.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbFinansKonto_InitializeLayout);
            this.cbFinansKonto.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cbFinansKonto_InitializeRow);
            this.cbFinansKonto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cbFinansKonto_RowSelected);
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Left
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Name = "_FinansKassekladde_Toolbars_Dock_Area_Left";
            this._FinansKassekladde_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 567);
            this._FinansKassekladde_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Right
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(877, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Name = "_FinansKassekladde_Toolbars_Dock_Area_Right";
            this._FinansKassekladde_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 567);
            this._FinansKassekladde_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Top
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Name = "_FinansKassekladde_Toolbars_Dock_Area_Top";
            this._FinansKassekladde_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(885, 55);
            this._FinansKassekladde_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FinansKassekladde_Toolbars_Dock_Area_Bottom
            // 
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 622);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Name = "_FinansKassekladde_Toolbars_Dock_Area_Bottom";
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(885, 8);
            this._FinansKassekladde_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FinansOpenKladde
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 630);
            this.Controls.Add(this.FinansKassekladde_Fill_Panel);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FinansKassekladde_Toolbars_Dock_Area_Top);
            this.Name = "FinansOpenKladde";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Finans Åbningskladde";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinansKassekladde_FormClosing);
            this.Load += new System.EventHandler(this.FinansKassekladde_Load);
            this.Shown += new System.EventHandler(this.FinansKassekladde_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinansKassekladde_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.FinansKassekladde_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FinansKassekladde_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinansLinje)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDkontoNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMkontoNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNettoBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).EndInit();
            this.PanelTop.ClientArea.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBalanceSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedlemKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKreditorKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDebitorKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinansKonto)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
