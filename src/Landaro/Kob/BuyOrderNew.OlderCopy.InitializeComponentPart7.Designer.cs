using Infragistics.Win.Misc;

namespace Landaro.Kob
{
    partial class BuyOrderNew
    {
        private void InitializeComponentPart7()
        {
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculatorAction.Decimal);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();

            // 
            // tbIalt
            // 
            this.tbIalt.Size = new System.Drawing.Size(100, 12);
            this.tbIalt.TabIndex = 5000;
            this.tbIalt.TabStop = false;
            this.tbIalt.Text = "Band or column does not exist.";
            this.tbIalt.UseAppStyling = false;
            this.tbIalt.Visible = false;
            // 
            // buSave
            // 
            this.buSave.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buSave.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buSave.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buSave.Location = new System.Drawing.Point(646, 3);
            this.buSave.Name = "buSave";
            this.buSave.Padding = new System.Drawing.Size(3, 0);
            this.buSave.Size = new System.Drawing.Size(10, 10);
            this.buSave.TabIndex = 17;
            this.buSave.UseAppStyling = false;
            this.buSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buSave.Click += new System.EventHandler(this.buSave_Click);
            this.buSave.Enter += new System.EventHandler(this.buSave_Enter);
            // 
            // buCancel
            // 
            this.buCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buCancel.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buCancel.Location = new System.Drawing.Point(662, 3);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.Size = new System.Drawing.Size(10, 10);
            this.buCancel.TabIndex = 16;
            this.buCancel.TabStop = false;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseAppStyling = false;
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);

            // 
            // tbart_id
            // 
            this.tbart_id.Appearance.BackColor = System.Drawing.Color.White;
            this.tbart_id.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbart_id.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbart_id.Appearance.BackColorDisabled2 = System.Drawing.Color.White;
            this.tbart_id.Appearance.TextHAlignAsString = "Left";
            this.tbart_id.BackColor = System.Drawing.Color.White;
            this.tbart_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbart_id.ColumnKey = "art_id";
            this.tbart_id.Location = new System.Drawing.Point(1100, 40);
            this.tbart_id.Name = "tbart_id";
            this.tbart_id.Size = new System.Drawing.Size(90, 12);
            this.tbart_id.TabIndex = 5000;
            this.tbart_id.TabStop = false;
            this.tbart_id.Text = "Band or column does not exist.";
            this.tbart_id.UseAppStyling = false;
            this.tbart_id.Visible = false;
            // 
            // tbLeveringsDato
            // 
            this.tbLeveringsDato.Appearance.BackColor = System.Drawing.Color.White;
            this.tbLeveringsDato.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbLeveringsDato.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbLeveringsDato.Appearance.BackColorDisabled2 = System.Drawing.Color.White;
            this.tbLeveringsDato.Appearance.TextHAlignAsString = "Left";
            this.tbLeveringsDato.Appearance.TextVAlignAsString = "Middle";
            this.tbLeveringsDato.BackColor = System.Drawing.Color.White;
            this.tbLeveringsDato.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbLeveringsDato.ColumnKey = "LeveringsDato";
            this.tbLeveringsDato.Location = new System.Drawing.Point(0, 40);
            this.tbLeveringsDato.Name = "tbLeveringsDato";
            this.tbLeveringsDato.Size = new System.Drawing.Size(85, 12);
            this.tbLeveringsDato.TabIndex = 5000;
            this.tbLeveringsDato.TabStop = false;
            this.tbLeveringsDato.Text = "Band or column does not exist.";
            this.tbLeveringsDato.UseAppStyling = false;
            this.tbLeveringsDato.Visible = false;
            // 
            // tbBetegnelse
            // 
            this.tbBetegnelse.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tbBetegnelse.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbBetegnelse.Appearance.BackColorDisabled2 = System.Drawing.Color.White;
            this.tbBetegnelse.Appearance.TextHAlignAsString = "Left";
            this.tbBetegnelse.BackColor = System.Drawing.Color.White;
            this.tbBetegnelse.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tbBetegnelse.ColumnKey = "Betegnelse";
            this.tbBetegnelse.Location = new System.Drawing.Point(265, 40);
            this.tbBetegnelse.Name = "tbBetegnelse";
            this.tbBetegnelse.Size = new System.Drawing.Size(210, 12);
            this.tbBetegnelse.TabIndex = 4;
            this.tbBetegnelse.Text = "Band or column does not exist.";
            this.tbBetegnelse.UseAppStyling = false;
            this.tbBetegnelse.Visible = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(145, 25);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(64, 12);
            this.ultraLabel5.TabIndex = 5000;
            this.ultraLabel5.Tag = "F5";
            this.ultraLabel5.Text = "Tryk F5 = Søg";
            this.ultraLabel5.UseAppStyling = false;
            // 
            // ultraCalculator1
            // 
            calculatorButton1.Key = ".";
            calculatorButton1.KeyCodeAlternateValue = 190;
            calculatorButton1.KeyCodeValue = 110;
            calculatorButton1.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton1});
            this.ultraCalculator1.Location = new System.Drawing.Point(14, 12);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 643;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;

            //
            // _OpgaveListe_Toolbars_Dock_Area_Top
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._OpgaveListe_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._OpgaveListe_Toolbars_Dock_Area_Top.Name = "_OpgaveListe_Toolbars_Dock_Area_Top";
            this._OpgaveListe_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1550, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _OpgaveListe_Toolbars_Dock_Area_Bottom
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Name = "_OpgaveListe_Toolbars_Dock_Area_Bottom";
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1550, 8);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Left
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._OpgaveListe_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Left.Name = "_OpgaveListe_Toolbars_Dock_Area_Left";
            this._OpgaveListe_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._OpgaveListe_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _OpgaveListe_Toolbars_Dock_Area_Right
            // 
            this._OpgaveListe_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._OpgaveListe_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._OpgaveListe_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._OpgaveListe_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._OpgaveListe_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._OpgaveListe_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1542, 55);
            this._OpgaveListe_Toolbars_Dock_Area_Right.Name = "_OpgaveListe_Toolbars_Dock_Area_Right";
            this._OpgaveListe_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._OpgaveListe_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // BuyOrderNew_Fill_Panel
            // 
            this.BuyOrderNew_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BuyOrderNew_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BuyOrderNew_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.BuyOrderNew_Fill_Panel.Name = "BuyOrderNew_Fill_Panel";
            //
            // BuyOrderNew_Fill_Panel.ClientArea
            // 
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.BuyOrderNew_Fill_Panel.ClientArea.Controls.Add(this.pBund);
            this.BuyOrderNew_Fill_Panel.Size = new System.Drawing.Size(1324, 637);
            this.BuyOrderNew_Fill_Panel.TabIndex = 8;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.Color.White;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter1.Location = new System.Drawing.Point(0, 594);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 60;
            this.ultraSplitter1.Size = new System.Drawing.Size(1324, 8);
            this.ultraSplitter1.TabIndex = 571;
            // 
            // mcTab
            // 
            //
            // mcTab.Controls
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl4);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1324, 602);
            this.mcTab.TabIndex = 26;
            //
            // mcTab.Tabs
            // 
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bilag";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = "Email-adr";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Generelt";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "VisIkkeDenne";
            ultraTab5.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            //
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1320, 576);
            // 
            // pBund
            // 
            this.pBund.Controls.Add(this.gbTotaler);
            this.pBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pBund.Location = new System.Drawing.Point(0, 602);
            this.pBund.Name = "pBund";
            this.pBund.Size = new System.Drawing.Size(1324, 35);
            this.pBund.TabIndex = 570;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label7);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label12);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label14);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label15);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label36);
            this.gbTotaler.Controls.Add(this.label37);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTotaler.HeaderAppearance.FontData.SizeInPoints = 10F;
            this.gbTotaler.HeaderAppearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1324, 35);
            this.gbTotaler.TabIndex = 566;
            // 
            // tbSubtotal
            // 
            this.tbSubtotal.Appearance.BackColor = System.Drawing.Color.White;
            this.tbSubtotal.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbSubtotal.Appearance.FontData.BoldAsString = "False";
            this.tbSubtotal.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbSubtotal.Appearance.TextHAlignAsString = "Right";
            this.tbSubtotal.BackColor = System.Drawing.Color.White;
            this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbSubtotal.Enabled = false;
            this.tbSubtotal.Location = new System.Drawing.Point(51, 10);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.Size = new System.Drawing.Size(115, 19);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";

            // 
            // tbTotal
            // 
            this.tbTotal.Appearance.BackColor = System.Drawing.Color.White;
            this.tbTotal.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbTotal.Appearance.FontData.BoldAsString = "True";
            this.tbTotal.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbTotal.Appearance.TextHAlignAsString = "Right";
            this.tbTotal.BackColor = System.Drawing.Color.White;
            this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbTotal.Enabled = false;
            this.tbTotal.Location = new System.Drawing.Point(1054, 10);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(121, 19);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(11, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Netto";

            // 
            // tbMoms
            // 
            this.tbMoms.Appearance.BackColor = System.Drawing.Color.White;
            this.tbMoms.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbMoms.Appearance.FontData.BoldAsString = "False";
            this.tbMoms.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbMoms.Appearance.TextHAlignAsString = "Right";
            this.tbMoms.BackColor = System.Drawing.Color.White;
            this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMoms.Enabled = false;
            this.tbMoms.Location = new System.Drawing.Point(926, 10);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.Size = new System.Drawing.Size(85, 19);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label12.Location = new System.Drawing.Point(631, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Momspligtig";
            // 
            // tbMomsPct
            // 
            this.tbMomsPct.Appearance.BackColor = System.Drawing.Color.White;
            this.tbMomsPct.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbMomsPct.Appearance.FontData.BoldAsString = "False";
            this.tbMomsPct.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbMomsPct.Appearance.TextHAlignAsString = "Right";
            this.tbMomsPct.BackColor = System.Drawing.Color.White;
            this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomsPct.Enabled = false;
            this.tbMomsPct.Location = new System.Drawing.Point(840, 10);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.Size = new System.Drawing.Size(39, 19);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label14.Location = new System.Drawing.Point(788, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Moms %";
            // 
            // tbMomspligtigt
            // 
            this.tbMomspligtigt.Appearance.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigt.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbMomspligtigt.Appearance.FontData.BoldAsString = "False";
            this.tbMomspligtigt.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbMomspligtigt.Appearance.TextHAlignAsString = "Right";
            this.tbMomspligtigt.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbMomspligtigt.Enabled = false;
            this.tbMomspligtigt.Location = new System.Drawing.Point(699, 10);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.Size = new System.Drawing.Size(85, 19);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label15.Location = new System.Drawing.Point(885, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Moms";
            // 
            // tbFragt
            // 
            this.tbFragt.Appearance.BackColor = System.Drawing.Color.White;
            this.tbFragt.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbFragt.Appearance.FontData.BoldAsString = "False";
            this.tbFragt.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbFragt.Appearance.TextHAlignAsString = "Right";
            this.tbFragt.BackColor = System.Drawing.Color.White;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbFragt.Enabled = false;
            this.tbFragt.Location = new System.Drawing.Point(460, 10);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.Size = new System.Drawing.Size(85, 19);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label17.Location = new System.Drawing.Point(1017, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = "I alt";
            // 
            // tbBundRabatPct
            // 
            this.tbBundRabatPct.Appearance.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPct.Appearance.BackColorDisabled = System.Drawing.Color.White;
            this.tbBundRabatPct.Appearance.FontData.BoldAsString = "False";
            this.tbBundRabatPct.Appearance.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbBundRabatPct.Appearance.TextHAlignAsString = "Right";
            this.tbBundRabatPct.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.tbBundRabatPct.Location = new System.Drawing.Point(286, 10);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(86, 19);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            this.tbBundRabatPct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBundRabatPct_KeyDown);
            this.tbBundRabatPct.Leave += new System.EventHandler(this.tbBundRabatPct_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label36.Location = new System.Drawing.Point(220, 13);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 12;
            this.label36.Text = "Slutrabat %";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label37.Location = new System.Drawing.Point(378, 13);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(76, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Gebyr u/moms";

            // 
            // ultraDesktopAlert1
            // 
            this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Fast;
            this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.CircleOut;
            this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.CircleOut;
            this.ultraDesktopAlert1.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.Yellow;
            this.ultraDesktopAlert1.UseAppStyling = false;
            this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1332, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 637);
            this.local_menu_splitter.TabIndex = 30;
            // 
            // local_menu_pnl
            // 
            // 
            // local_menu_pnl.ClientArea
            // 
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(1342, 55);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(200, 637);
            this.local_menu_pnl.TabIndex = 29;
            // 
            // local_menu
            // 
            this.local_menu.CausesValidation = false;
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // local_menu.Groups
            // 
            ultraExplorerBarItem1.Key = "oio_import";
            ultraExplorerBarItem1.Text = "OIO Import";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1});
            ultraExplorerBarGroup1.Text = "Import";
            ultraExplorerBarItem2.Key = "list_to_excel";
            ultraExplorerBarItem2.Text = "Liste til Excel";
            ultraExplorerBarItem3.Key = "lines_to_excel";
            ultraExplorerBarItem3.Text = "Linjer til Excel";
            ultraExplorerBarItem4.Key = "Lines_to_file";
            ultraExplorerBarItem4.Text = "Linjer";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4});
            ultraExplorerBarGroup2.Text = "Eksport data";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(200, 637);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005Toolbox;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);


            //
            // BuyOrderNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1550, 700);
            this.Controls.Add(this.BuyOrderNew_Fill_Panel);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.local_menu_pnl);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._OpgaveListe_Toolbars_Dock_Area_Top);
            this.Name = "BuyOrderNew";
            this.Text = "BuyOrderNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyOrderNew_FormClosing);
            this.Load += new System.EventHandler(this.BuyOrderNew_Load);
            this.Shown += new System.EventHandler(this.BuyOrderNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BuyOrderNew_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBilag)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.pLinjerAll.ClientArea.ResumeLayout(false);
            this.pLinjerAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pLinjer.ResumeLayout(false);
            this.pLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            this.gbDebinfo.ResumeLayout(false);
            this.gbDebinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_scan_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_use_total_check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_total_check_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_added_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFIK_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEksterntBilagsNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRound)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).EndInit();
            this.gb_emailadr.ResumeLayout(false);
            this.gb_emailadr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_delivery_note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_requisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_request)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_p_default)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPage2)).EndInit();
            this.gbPage2.ResumeLayout(false);
            this.gbPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ship_to_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.gbDebinfoLev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_LinjeArter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_Linje_Meda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
            this.rowEditTemplateLine.ResumeLayout(false);
            this.rowEditTemplateLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEnhed_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLokation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevDato_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblistprice_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarIni_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatPct_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetegnelse_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_sales_price_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_arbj_proj_type_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbart_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProj_hvd_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.BuyOrderNew_Fill_Panel.ClientArea.ResumeLayout(false);
            this.BuyOrderNew_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.pBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
