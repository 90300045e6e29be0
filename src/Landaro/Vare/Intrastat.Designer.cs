namespace Landaro.Vare
{
    partial class Intrastat
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab("Overview", "Oversigt");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab("Lines", "Linjer");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab("IntrastatLines", "Intrastat-linjer");
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.Intrastat_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.PnlTopBanner01 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.LblExportList = new Infragistics.Win.Misc.UltraLabel();
            this.l_lines_with_error_1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_lines_with_error_2 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.bu_search = new Infragistics.Win.Misc.UltraButton();
            this.bu_export_excel = new Infragistics.Win.Misc.UltraButton();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.tbOutPutDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_export = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_import = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.CbxExportSale = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxImportPurchase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxGroupIntrastatLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GridOverview = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.GridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.GridIntrastatLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            //
            // ultraFormManager1
            //
            this.ultraFormManager1.Form = this;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            //
            // PnlTopBanner01: the heading and the links to the statistics office's pages
            //
            this.ultraLabel7.Location = new System.Drawing.Point(8, 6);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(300, 24);
            this.ultraLabel7.Text = "Intrastat";
            this.linkLabel1.Location = new System.Drawing.Point(320, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(150, 20);
            this.linkLabel1.Text = "Intrastat";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel2.Location = new System.Drawing.Point(480, 8);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(150, 20);
            this.linkLabel2.Text = "Vejledning";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel3.Location = new System.Drawing.Point(640, 8);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(150, 20);
            this.linkLabel3.Text = "Udenrigsøkonomi";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.PnlTopBanner01.ClientArea.Controls.Add(this.ultraLabel7);
            this.PnlTopBanner01.ClientArea.Controls.Add(this.linkLabel1);
            this.PnlTopBanner01.ClientArea.Controls.Add(this.linkLabel2);
            this.PnlTopBanner01.ClientArea.Controls.Add(this.linkLabel3);
            this.PnlTopBanner01.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTopBanner01.Name = "PnlTopBanner01";
            this.PnlTopBanner01.Size = new System.Drawing.Size(1200, 36);
            //
            // ultraPanel1: period, flows, search, export, file and totals
            //
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(120, 21);
            this.ultraLabel1.Text = "Periode - Fra dato:";
            this.cb_from_date.Location = new System.Drawing.Point(130, 8);
            this.cb_from_date.Name = "cb_from_date";
            this.cb_from_date.Size = new System.Drawing.Size(110, 21);
            this.ultraLabel2.Location = new System.Drawing.Point(8, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(120, 21);
            this.ultraLabel2.Text = "Periode - Til dato:";
            this.cb_to_date.Location = new System.Drawing.Point(130, 32);
            this.cb_to_date.Name = "cb_to_date";
            this.cb_to_date.Size = new System.Drawing.Size(110, 21);
            this.pictureBox6.Location = new System.Drawing.Point(244, 8);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox9.Location = new System.Drawing.Point(244, 32);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(21, 21);
            this.ultraLabel3.Location = new System.Drawing.Point(8, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(120, 21);
            this.ultraLabel3.Text = "Type:";
            this.CbxExportSale.Location = new System.Drawing.Point(130, 60);
            this.CbxExportSale.Name = "CbxExportSale";
            this.CbxExportSale.Size = new System.Drawing.Size(220, 21);
            this.CbxExportSale.Text = "Intrastat-eksport ( Salg )";
            this.CbxImportPurchase.Location = new System.Drawing.Point(130, 84);
            this.CbxImportPurchase.Name = "CbxImportPurchase";
            this.CbxImportPurchase.Size = new System.Drawing.Size(220, 21);
            this.CbxImportPurchase.Text = "Intrastat-import ( Køb )";
            this.ultraLabel5.Location = new System.Drawing.Point(370, 8);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel5.Text = "Start søg";
            this.bu_search.Location = new System.Drawing.Point(370, 32);
            this.bu_search.Name = "bu_search";
            this.bu_search.Size = new System.Drawing.Size(100, 25);
            this.bu_search.Text = "Start";
            this.bu_search.Click += new System.EventHandler(this.bu_search_Click);
            this.pictureBox1.Location = new System.Drawing.Point(474, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.LblExportList.Location = new System.Drawing.Point(370, 60);
            this.LblExportList.Name = "LblExportList";
            this.LblExportList.Size = new System.Drawing.Size(160, 21);
            this.LblExportList.Text = "Eksporter oversigt";
            this.bu_export_excel.Enabled = false;
            this.bu_export_excel.Location = new System.Drawing.Point(370, 84);
            this.bu_export_excel.Name = "bu_export_excel";
            this.bu_export_excel.Size = new System.Drawing.Size(100, 25);
            this.bu_export_excel.Text = "Excel";
            this.bu_export_excel.Click += new System.EventHandler(this.bu_export_excel_Click);
            this.ultraLabel4.Location = new System.Drawing.Point(540, 8);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel4.Text = "Output mappe";
            this.tbOutPutDir.Location = new System.Drawing.Point(540, 32);
            this.tbOutPutDir.Name = "tbOutPutDir";
            this.tbOutPutDir.Size = new System.Drawing.Size(220, 21);
            this.buOutPutDir.Location = new System.Drawing.Point(764, 32);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Size = new System.Drawing.Size(30, 21);
            this.buOutPutDir.Text = "...";
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            this.ultraLabel6.Location = new System.Drawing.Point(540, 60);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(120, 21);
            this.ultraLabel6.Text = "Godkend/dan fil";
            this.bu_ok.Location = new System.Drawing.Point(540, 84);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(100, 25);
            this.bu_ok.Text = "Godkend";
            this.bu_ok.Click += new System.EventHandler(this.bu_ok_Click);
            this.pictureBox4.Location = new System.Drawing.Point(644, 84);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 25);
            this.l_lines_with_error_1.Location = new System.Drawing.Point(540, 112);
            this.l_lines_with_error_1.Name = "l_lines_with_error_1";
            this.l_lines_with_error_1.Size = new System.Drawing.Size(260, 18);
            this.l_lines_with_error_1.Text = "Intrastatlinjer indeholder fejl !!";
            this.l_lines_with_error_1.Visible = false;
            this.l_lines_with_error_2.Location = new System.Drawing.Point(540, 130);
            this.l_lines_with_error_2.Name = "l_lines_with_error_2";
            this.l_lines_with_error_2.Size = new System.Drawing.Size(260, 18);
            this.l_lines_with_error_2.Text = "Se fanen [Intrastat-linjer] for yderligere!";
            this.l_lines_with_error_2.Visible = false;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(820, 8);
            this.label4.Name = "label4";
            this.label4.Text = "Export (salg)";
            this.tb_total_export.Location = new System.Drawing.Point(820, 32);
            this.tb_total_export.Name = "tb_total_export";
            this.tb_total_export.ReadOnly = true;
            this.tb_total_export.Size = new System.Drawing.Size(160, 21);
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(820, 60);
            this.label22.Name = "label22";
            this.label22.Text = "Import (køb)";
            this.tb_total_import.Location = new System.Drawing.Point(820, 84);
            this.tb_total_import.Name = "tb_total_import";
            this.tb_total_import.ReadOnly = true;
            this.tb_total_import.Size = new System.Drawing.Size(160, 21);
            this.CbxGroupIntrastatLines.Location = new System.Drawing.Point(820, 112);
            this.CbxGroupIntrastatLines.Name = "CbxGroupIntrastatLines";
            this.CbxGroupIntrastatLines.Size = new System.Drawing.Size(220, 21);
            this.CbxGroupIntrastatLines.Text = "Saml intrastat-linjer";
            this.CbxGroupIntrastatLines.CheckedChanged += new System.EventHandler(this.CbxGroupIntrastatLines_CheckedChanged);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_from_date);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_to_date);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox6);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox9);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.CbxExportSale);
            this.ultraPanel1.ClientArea.Controls.Add(this.CbxImportPurchase);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.bu_search);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox1);
            this.ultraPanel1.ClientArea.Controls.Add(this.LblExportList);
            this.ultraPanel1.ClientArea.Controls.Add(this.bu_export_excel);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbOutPutDir);
            this.ultraPanel1.ClientArea.Controls.Add(this.buOutPutDir);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.bu_ok);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox4);
            this.ultraPanel1.ClientArea.Controls.Add(this.l_lines_with_error_1);
            this.ultraPanel1.ClientArea.Controls.Add(this.l_lines_with_error_2);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.ultraPanel1.ClientArea.Controls.Add(this.tb_total_export);
            this.ultraPanel1.ClientArea.Controls.Add(this.label22);
            this.ultraPanel1.ClientArea.Controls.Add(this.tb_total_import);
            this.ultraPanel1.ClientArea.Controls.Add(this.CbxGroupIntrastatLines);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1200, 152);
            //
            // GridOverview
            //
            this.GridOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOverview.Name = "GridOverview";
            this.GridOverview.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridOverview_InitializeLayout);
            this.GridOverview.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridOverview_InitializeRow);
            this.GridOverview.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridOverview_BeforeColumnChooserDisplayed);
            this.GridOverview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridOverview_MouseUp);
            this.ultraTabPageControl1.Controls.Add(this.GridOverview);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            //
            // GridLines
            //
            this.GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLines.Name = "GridLines";
            this.GridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridLines_InitializeLayout);
            this.GridLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridLines_InitializeRow);
            this.GridLines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridLines_BeforeColumnChooserDisplayed);
            this.GridLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseUp);
            this.ultraTabPageControl2.Controls.Add(this.GridLines);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            //
            // GridIntrastatLines
            //
            this.GridIntrastatLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridIntrastatLines.Name = "GridIntrastatLines";
            this.GridIntrastatLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridIntrastatLines_InitializeLayout);
            this.GridIntrastatLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridIntrastatLines_InitializeRow);
            this.GridIntrastatLines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridIntrastatLines_BeforeColumnChooserDisplayed);
            this.ultraTabPageControl3.Controls.Add(this.GridIntrastatLines);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            //
            // mcTab
            //
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            //
            // Intrastat_Fill_Panel
            //
            this.Intrastat_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.Intrastat_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.Intrastat_Fill_Panel.ClientArea.Controls.Add(this.PnlTopBanner01);
            this.Intrastat_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Intrastat_Fill_Panel.Name = "Intrastat_Fill_Panel";
            //
            // Intrastat
            //
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.Intrastat_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Name = "Intrastat";
            this.Text = "Intrastat";
            this.Load += new System.EventHandler(this.Intrastat_Load);
            this.Shown += new System.EventHandler(this.Intrastat_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
