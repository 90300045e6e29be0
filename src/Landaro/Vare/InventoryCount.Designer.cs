namespace Landaro.Vare
{
    partial class InventoryCount
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ItemImport_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this._Returvare_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Returvare_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument();
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog();
            this.ultraGridPrintDocument2 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument();
            this.ultraPrintPreviewDialog2 = new Infragistics.Win.Printing.UltraPrintPreviewDialog();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbLevValgt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_import_fil = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.btn_book = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.panelRight = new Infragistics.Win.Misc.UltraPanel();
            this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridVare = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevValgt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this._Returvare_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Returvare_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._Returvare_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Returvare_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            this._Returvare_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Returvare_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            this._Returvare_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Returvare_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraGridPrintDocument1 / ultraPrintPreviewDialog1 (gridVare), 2 (ultraGrid1)
            // 
            this.ultraGridPrintDocument1.Grid = this.gridVare;
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraGridPrintDocument2.Grid = this.ultraGrid1;
            this.ultraPrintPreviewDialog2.Document = this.ultraGridPrintDocument2;
            // 
            // pnTop
            // 
            this.pnTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnTop.ClientArea.Controls.Add(this.cbLevValgt);
            this.pnTop.ClientArea.Controls.Add(this.ultraLabel3);
            this.pnTop.ClientArea.Controls.Add(this.tbFileName);
            this.pnTop.ClientArea.Controls.Add(this.buLoadFileName);
            this.pnTop.ClientArea.Controls.Add(this.pictureBox1);
            this.pnTop.ClientArea.Controls.Add(this.btn_import_fil);
            this.pnTop.ClientArea.Controls.Add(this.pictureBox6);
            this.pnTop.ClientArea.Controls.Add(this.btn_book);
            this.pnTop.ClientArea.Controls.Add(this.pictureBox9);
            this.pnTop.ClientArea.Controls.Add(this.ultraButton1);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1000, 70);
            this.ultraLabel2.Location = new System.Drawing.Point(10, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel2.Text = "Importprofil";
            this.cbLevValgt.Location = new System.Drawing.Point(105, 8);
            this.cbLevValgt.Name = "cbLevValgt";
            this.cbLevValgt.Size = new System.Drawing.Size(250, 22);
            this.cbLevValgt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLevValgt_InitializeLayout);
            this.ultraLabel3.Location = new System.Drawing.Point(10, 38);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel3.Text = "Filnavn";
            this.tbFileName.Location = new System.Drawing.Point(105, 36);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(250, 22);
            this.buLoadFileName.Location = new System.Drawing.Point(360, 35);
            this.buLoadFileName.Name = "buLoadFileName";
            this.buLoadFileName.Size = new System.Drawing.Size(30, 24);
            this.buLoadFileName.Text = "...";
            this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
            this.pictureBox1.Location = new System.Drawing.Point(410, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.btn_import_fil.Location = new System.Drawing.Point(438, 8);
            this.btn_import_fil.Name = "btn_import_fil";
            this.btn_import_fil.Size = new System.Drawing.Size(120, 24);
            this.btn_import_fil.Text = "Importer fil";
            this.btn_import_fil.Click += new System.EventHandler(this.btn_import_fil_Click);
            this.pictureBox6.Location = new System.Drawing.Point(570, 8);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.btn_book.Location = new System.Drawing.Point(598, 8);
            this.btn_book.Name = "btn_book";
            this.btn_book.Size = new System.Drawing.Size(120, 24);
            this.btn_book.Text = "Bogfør";
            this.btn_book.Click += new System.EventHandler(this.btn_book_Click);
            this.pictureBox9.Location = new System.Drawing.Point(730, 8);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(24, 24);
            this.ultraButton1.Location = new System.Drawing.Point(758, 8);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(120, 24);
            this.ultraButton1.Text = "Hent lagerliste";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // panelRight / ultraExplorerBarLeft
            // 
            this.ultraExplorerBarLeft.Groups.Add("Funktioner", "Funktioner").Items.Add("to_excel", "Eksporter til Excel");
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(200, 500);
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Name = "ultraSplitter1";
            // 
            // ultraTabControl1: Optælling (gridVare), Ikke godkendte rækker (ultraGrid1)
            // 
            this.gridVare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVare.Name = "gridVare";
            this.gridVare.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVare_InitializeLayout);
            this.gridVare.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridVare_InitializeRow);
            this.gridVare.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridVare_DoubleClickCell);
            this.gridVare.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridVare_AfterRowUpdate);
            this.gridVare.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.gridVare_InitializePrint);
            this.gridVare.InitializePrintPreview += new Infragistics.Win.UltraWinGrid.InitializePrintPreviewEventHandler(this.gridVare_InitializePrintPreview);
            this.gridVare.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridVare_BeforeRowUpdate);
            this.gridVare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVare_KeyDown);
            this.gridVare.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridVare_BeforeColumnChooserDisplayed);
            this.ultraTabPageControl1.Controls.Add(this.gridVare);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.InitializePrint += new Infragistics.Win.UltraWinGrid.InitializePrintEventHandler(this.ultraGrid1_InitializePrint);
            this.ultraGrid1.InitializePrintPreview += new Infragistics.Win.UltraWinGrid.InitializePrintPreviewEventHandler(this.ultraGrid1_InitializePrintPreview);
            this.ultraGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyDown);
            this.ultraTabPageControl2.Controls.Add(this.ultraGrid1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Tabs.Add("tab1", "Optælling").TabPage = this.ultraTabPageControl1;
            this.ultraTabControl1.Tabs.Add("tab2", "Ikke godkendte rækker").TabPage = this.ultraTabPageControl2;
            this.ultraTabControl1.Tabs.Add("tab3", "").TabPage = this.ultraTabPageControl3;
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTabControl1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ItemImport_Fill_Panel
            // 
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.ItemImport_Fill_Panel.ClientArea.Controls.Add(this.pnTop);
            this.ItemImport_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemImport_Fill_Panel.Name = "ItemImport_Fill_Panel";
            // 
            // InventoryCount
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.ItemImport_Fill_Panel);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Returvare_Toolbars_Dock_Area_Top);
            this.Name = "InventoryCount";
            this.Text = "Lageroptælling";
            this.Load += new System.EventHandler(this.VareStatus_Load);
            this.Shown += new System.EventHandler(this.VareOptælling_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareStatus_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevValgt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
