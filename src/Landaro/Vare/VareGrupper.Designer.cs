namespace Landaro.Vare
{
    partial class VareGrupper
    {
        /// <summary>
        /// The product groups: the list (tab 1) and the group with its accounts (tab 2), under the
        /// ribbon that the menu library fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tcVareGruppe = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridVaregrp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbVareGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.ValidatorVareGruppe = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.eNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.eBemærkning = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAvance = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbForbrugKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbVaerdiAfgangKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbVaerdiTilgangKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbOmsaetningKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbKobKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbRegVaerdiAfgangKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbRegVaerdiTilgangKonto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbForbrugNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbVaerdiAfgangNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbVaerdiTilgangNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbOmsaetningNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbKobNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbRegVaerdiAfgangNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbRegVaerdiTilgangNavn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.lKasse = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            //
            // ultraToolbarsManager1
            //
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // gridVaregrp
            //
            this.gridVaregrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVaregrp.Name = "gridVaregrp";
            this.gridVaregrp.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVaregrp_InitializeLayout);
            this.gridVaregrp.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridVaregrp_DoubleClickRow);
            this.gridVaregrp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVaregrp_KeyDown);
            this.ultraTabPageControl4.Controls.Add(this.gridVaregrp);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            //
            // gbVareGruppe: the group and its account pickers (each number picker has a name partner)
            //
            this.gbVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVareGruppe.Name = "gbVareGruppe";
            this.eNr.Name = "eNr";
            this.eNr.Location = new System.Drawing.Point(160, 24);
            this.eNr.Size = new System.Drawing.Size(65, 21);
            this.gbVareGruppe.Controls.Add(this.eNr);
            this.eNavn.Name = "eNavn";
            this.eNavn.Location = new System.Drawing.Point(160, 51);
            this.eNavn.Size = new System.Drawing.Size(338, 21);
            this.gbVareGruppe.Controls.Add(this.eNavn);
            this.eBemærkning.Name = "eBemærkning";
            this.eBemærkning.Location = new System.Drawing.Point(160, 78);
            this.eBemærkning.Size = new System.Drawing.Size(338, 21);
            this.gbVareGruppe.Controls.Add(this.eBemærkning);
            this.tbAvance.Name = "tbAvance";
            this.tbAvance.Location = new System.Drawing.Point(160, 105);
            this.tbAvance.Size = new System.Drawing.Size(65, 21);
            this.gbVareGruppe.Controls.Add(this.tbAvance);
            this.cbForbrugKonto.Name = "cbForbrugKonto";
            this.cbForbrugKonto.Location = new System.Drawing.Point(160, 132);
            this.cbForbrugKonto.Size = new System.Drawing.Size(99, 22);
            this.cbForbrugKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbForbrugKonto);
            this.cbVaerdiAfgangKonto.Name = "cbVaerdiAfgangKonto";
            this.cbVaerdiAfgangKonto.Location = new System.Drawing.Point(160, 159);
            this.cbVaerdiAfgangKonto.Size = new System.Drawing.Size(99, 22);
            this.cbVaerdiAfgangKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbVaerdiAfgangKonto);
            this.cbVaerdiTilgangKonto.Name = "cbVaerdiTilgangKonto";
            this.cbVaerdiTilgangKonto.Location = new System.Drawing.Point(160, 186);
            this.cbVaerdiTilgangKonto.Size = new System.Drawing.Size(99, 22);
            this.cbVaerdiTilgangKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbVaerdiTilgangKonto);
            this.cbOmsaetningKonto.Name = "cbOmsaetningKonto";
            this.cbOmsaetningKonto.Location = new System.Drawing.Point(160, 213);
            this.cbOmsaetningKonto.Size = new System.Drawing.Size(99, 22);
            this.cbOmsaetningKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbOmsaetningKonto);
            this.cbKobKonto.Name = "cbKobKonto";
            this.cbKobKonto.Location = new System.Drawing.Point(160, 240);
            this.cbKobKonto.Size = new System.Drawing.Size(99, 22);
            this.cbKobKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbKobKonto);
            this.cbRegVaerdiAfgangKonto.Name = "cbRegVaerdiAfgangKonto";
            this.cbRegVaerdiAfgangKonto.Location = new System.Drawing.Point(160, 267);
            this.cbRegVaerdiAfgangKonto.Size = new System.Drawing.Size(99, 22);
            this.cbRegVaerdiAfgangKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbRegVaerdiAfgangKonto);
            this.cbRegVaerdiTilgangKonto.Name = "cbRegVaerdiTilgangKonto";
            this.cbRegVaerdiTilgangKonto.Location = new System.Drawing.Point(160, 294);
            this.cbRegVaerdiTilgangKonto.Size = new System.Drawing.Size(99, 22);
            this.cbRegVaerdiTilgangKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbRegVaerdiTilgangKonto);
            this.cbForbrugNavn.Name = "cbForbrugNavn";
            this.cbForbrugNavn.Location = new System.Drawing.Point(265, 132);
            this.cbForbrugNavn.Size = new System.Drawing.Size(233, 22);
            this.cbForbrugNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbForbrugNavn);
            this.cbVaerdiAfgangNavn.Name = "cbVaerdiAfgangNavn";
            this.cbVaerdiAfgangNavn.Location = new System.Drawing.Point(265, 159);
            this.cbVaerdiAfgangNavn.Size = new System.Drawing.Size(233, 22);
            this.cbVaerdiAfgangNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbVaerdiAfgangNavn);
            this.cbVaerdiTilgangNavn.Name = "cbVaerdiTilgangNavn";
            this.cbVaerdiTilgangNavn.Location = new System.Drawing.Point(265, 186);
            this.cbVaerdiTilgangNavn.Size = new System.Drawing.Size(233, 22);
            this.cbVaerdiTilgangNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbVaerdiTilgangNavn);
            this.cbOmsaetningNavn.Name = "cbOmsaetningNavn";
            this.cbOmsaetningNavn.Location = new System.Drawing.Point(265, 213);
            this.cbOmsaetningNavn.Size = new System.Drawing.Size(233, 22);
            this.cbOmsaetningNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbOmsaetningNavn);
            this.cbKobNavn.Name = "cbKobNavn";
            this.cbKobNavn.Location = new System.Drawing.Point(265, 240);
            this.cbKobNavn.Size = new System.Drawing.Size(233, 22);
            this.cbKobNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbKobNavn);
            this.cbRegVaerdiAfgangNavn.Name = "cbRegVaerdiAfgangNavn";
            this.cbRegVaerdiAfgangNavn.Location = new System.Drawing.Point(265, 267);
            this.cbRegVaerdiAfgangNavn.Size = new System.Drawing.Size(233, 22);
            this.cbRegVaerdiAfgangNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbRegVaerdiAfgangNavn);
            this.cbRegVaerdiTilgangNavn.Name = "cbRegVaerdiTilgangNavn";
            this.cbRegVaerdiTilgangNavn.Location = new System.Drawing.Point(265, 294);
            this.cbRegVaerdiTilgangNavn.Size = new System.Drawing.Size(233, 22);
            this.cbRegVaerdiTilgangNavn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            this.gbVareGruppe.Controls.Add(this.cbRegVaerdiTilgangNavn);
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Gruppe nr.";
            this.gbVareGruppe.Controls.Add(this.label1);
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(6, 82);
            this.label15.Size = new System.Drawing.Size(150, 17);
            this.label15.Text = "Bemærkning";
            this.gbVareGruppe.Controls.Add(this.label15);
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Navn";
            this.gbVareGruppe.Controls.Add(this.label2);
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(6, 109);
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Avance";
            this.gbVareGruppe.Controls.Add(this.label3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Location = new System.Drawing.Point(6, 190);
            this.ultraLabel1.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel1.Text = "Lagerværdi tilgang";
            this.gbVareGruppe.Controls.Add(this.ultraLabel1);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Location = new System.Drawing.Point(6, 163);
            this.ultraLabel2.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel2.Text = "Lagerværdi afgang";
            this.gbVareGruppe.Controls.Add(this.ultraLabel2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Location = new System.Drawing.Point(6, 217);
            this.ultraLabel3.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel3.Text = "Omsætning";
            this.gbVareGruppe.Controls.Add(this.ultraLabel3);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Location = new System.Drawing.Point(6, 244);
            this.ultraLabel4.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel4.Text = "Varekøb";
            this.gbVareGruppe.Controls.Add(this.ultraLabel4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Location = new System.Drawing.Point(6, 298);
            this.ultraLabel5.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel5.Text = "Reg. lagerværdi tilgang";
            this.gbVareGruppe.Controls.Add(this.ultraLabel5);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Location = new System.Drawing.Point(6, 271);
            this.ultraLabel6.Size = new System.Drawing.Size(150, 17);
            this.ultraLabel6.Text = "Reg. lagerværdi afgang";
            this.gbVareGruppe.Controls.Add(this.ultraLabel6);
            this.lKasse.Name = "lKasse";
            this.lKasse.Location = new System.Drawing.Point(6, 136);
            this.lKasse.Size = new System.Drawing.Size(150, 17);
            this.lKasse.Text = "Vareforbrug";
            this.gbVareGruppe.Controls.Add(this.lKasse);
            this.ultraTabPageControl6.Controls.Add(this.gbVareGruppe);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ValidatorVareGruppe.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorVareGruppe_Validating);
            //
            // tcVareGruppe
            //
            this.tcVareGruppe.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl4);
            this.tcVareGruppe.Controls.Add(this.ultraTabPageControl6);
            this.tcVareGruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcVareGruppe.Name = "tcVareGruppe";
            this.tcVareGruppe.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "Varegrupper";
            ultraTab2.TabPage = this.ultraTabPageControl6;
            ultraTab2.Text = "Varegruppe";
            this.tcVareGruppe.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            //
            // VareGrupper
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tcVareGruppe);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.Name = "VareGrupper";
            this.Text = "Varegrupper";
            this.Load += new System.EventHandler(this.VareGrupper_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareGrupper_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
