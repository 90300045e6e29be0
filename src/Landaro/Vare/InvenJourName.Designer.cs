using Infragistics.Win;

namespace Landaro.Vare {
    partial class InvenJourName {
        ////Her defineres GridForm.cs variabler
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Right;
        private Infragistics.Win.Misc.UltraPanel InvenJourName_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor5;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor8;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcInvenJourName;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridInvenJourName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbKaldde_frame;
        private Infragistics.Win.Misc.UltraGroupBox gb_type_settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_auto_F5;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKladdeKeep;
        private System.Windows.Forms.Label lbl_auto_F5;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox gb_InvenJourName_settings;
        private System.Windows.Forms.Label lbl_annex_no_current;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_annex_no_current;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKladdeNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKladdeId;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbLastBookedDate;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private System.Windows.Forms.Label lThisKladde;
        private Infragistics.Win.Misc.UltraButton lbl_unlock;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        // Declare global variables for data manipulation

        System.Data.DataTable _dtInvenJourName = new System.Data.DataTable();
        System.Data.DataSet _dsInvenJourName = new System.Data.DataSet();
        System.Windows.Forms.BindingSource _bsInvenJourName = new System.Windows.Forms.BindingSource();
        System.Data.DataTable _dtNummerSerie = new System.Data.DataTable();

        int _invenJourName_id = 0;
        int _selectedNow = 0;

        System.DateTime _bilagsdato = System.DateTime.Now;

        Landaro.BusinessLogic.BookingFuncs Func = new Landaro.BusinessLogic.BookingFuncs();
        Landaro.DAL.DBFaste ObjFaste = new Landaro.DAL.DBFaste();
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        string[] _errorLoad = new string[100];

        public int kassekladde_id = 0;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenJourName));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("ToolTipText: Hvis der kommer fokus på vare nr. feltet så bliver søgefunktionen (F5) automat" +
        "isk aktiveret.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridInvenJourName = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbKaldde_frame = new Infragistics.Win.Misc.UltraGroupBox();
            this.gb_type_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_unlock = new Infragistics.Win.Misc.UltraButton();
            this.cb_auto_F5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cbKladdeKeep = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_auto_F5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_InvenJourName_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_annex_no_current = new System.Windows.Forms.Label();
            this.tbx_annex_no_current = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbKladdeNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbKladdeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLastBookedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.label18 = new System.Windows.Forms.Label();
            this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenJourName_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourName = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.lThisKladde = new System.Windows.Forms.Label();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvenJourName)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbKaldde_frame)).BeginInit();
            this.gbKaldde_frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_type_settings)).BeginInit();
            this.gb_type_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_auto_F5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKladdeKeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenJourName_settings)).BeginInit();
            this.gb_InvenJourName_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_annex_no_current)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKladdeNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKladdeId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastBookedDate)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.InvenJourName_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenJourName_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).BeginInit();
            this.tcInvenJourName.SuspendLayout();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridInvenJourName);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(747, 449);
            // 
            // gridInvenJourName
            // 
            this.gridInvenJourName.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridInvenJourName.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvenJourName.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridInvenJourName.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridInvenJourName.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInvenJourName.DisplayLayout.GroupByBox.Hidden = true;
            this.gridInvenJourName.DisplayLayout.MaxColScrollRegions = 1;
            this.gridInvenJourName.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridInvenJourName.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridInvenJourName.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridInvenJourName.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridInvenJourName.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvenJourName.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvenJourName.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvenJourName.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridInvenJourName.DisplayLayout.Override.CellPadding = 0;
            this.gridInvenJourName.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridInvenJourName.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridInvenJourName.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridInvenJourName.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixedOrder;
            this.gridInvenJourName.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridInvenJourName.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridInvenJourName.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridInvenJourName.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridInvenJourName.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridInvenJourName.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridInvenJourName.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridInvenJourName.DisplayLayout.UseFixedHeaders = true;
            this.gridInvenJourName.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridInvenJourName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvenJourName.Location = new System.Drawing.Point(0, 0);
            this.gridInvenJourName.Name = "gridInvenJourName";
            this.gridInvenJourName.Size = new System.Drawing.Size(747, 449);
            this.gridInvenJourName.TabIndex = 7;
            this.gridInvenJourName.Text = "InvenJourNameGrid";
            this.gridInvenJourName.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridInvenJourName_InitializeLayout);
            this.gridInvenJourName.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridInvenJourName_InitializeRow);
            this.gridInvenJourName.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridInvenJourName_AfterSelectChange);
            this.gridInvenJourName.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridInvenJourName_DoubleClickRow);
            this.gridInvenJourName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridInvenJourName_KeyPress);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbKaldde_frame);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(747, 449);
            // 
            // gbKaldde_frame
            // 
            this.gbKaldde_frame.Controls.Add(this.gb_type_settings);
            this.gbKaldde_frame.Controls.Add(this.gb_InvenJourName_settings);
            this.gbKaldde_frame.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbKaldde_frame.HeaderAppearance = appearance1;
            this.gbKaldde_frame.Location = new System.Drawing.Point(0, 0);
            this.gbKaldde_frame.Name = "gbKaldde_frame";
            this.gbKaldde_frame.Size = new System.Drawing.Size(747, 449);
            this.gbKaldde_frame.TabIndex = 559;
            this.gbKaldde_frame.Text = "Lagerkladde informationer";
            // 
            // gb_type_settings
            // 
            this.gb_type_settings.Controls.Add(this.lbl_unlock);
            this.gb_type_settings.Controls.Add(this.cb_auto_F5);
            this.gb_type_settings.Controls.Add(this.ultraPictureBox1);
            this.gb_type_settings.Controls.Add(this.cbKladdeKeep);
            this.gb_type_settings.Controls.Add(this.lbl_auto_F5);
            this.gb_type_settings.Controls.Add(this.label1);
            this.gb_type_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_type_settings.Location = new System.Drawing.Point(3, 179);
            this.gb_type_settings.Name = "gb_type_settings";
            this.gb_type_settings.Size = new System.Drawing.Size(741, 267);
            this.gb_type_settings.TabIndex = 665;
            this.gb_type_settings.Text = "Indtastning";
            // 
            // lbl_unlock
            // 
            this.lbl_unlock.Location = new System.Drawing.Point(29, 159);
            this.lbl_unlock.Name = "lbl_unlock";
            this.lbl_unlock.Size = new System.Drawing.Size(191, 23);
            this.lbl_unlock.TabIndex = 672;
            this.lbl_unlock.Text = "Overtag lagerkladden";
            this.lbl_unlock.Visible = false;
            // 
            // cb_auto_F5
            // 
            this.cb_auto_F5.Checked = true;
            this.cb_auto_F5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_auto_F5.Enabled = false;
            this.cb_auto_F5.Location = new System.Drawing.Point(165, 73);
            this.cb_auto_F5.Name = "cb_auto_F5";
            this.cb_auto_F5.Size = new System.Drawing.Size(17, 20);
            this.cb_auto_F5.TabIndex = 80;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(188, 76);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(12, 12);
            this.ultraPictureBox1.TabIndex = 660;
            ultraToolTipInfo1.ToolTipText = "ToolTipText: Hvis der kommer fokus på vare nr. feltet så bliver søgefunktionen (F5" +
                ") automatisk aktiveret.";
            this.ToolTips.SetUltraToolTip(this.ultraPictureBox1, ultraToolTipInfo1);
            // 
            // cbKladdeKeep
            // 
            this.cbKladdeKeep.Checked = true;
            this.cbKladdeKeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKladdeKeep.Enabled = false;
            this.cbKladdeKeep.Location = new System.Drawing.Point(165, 51);
            this.cbKladdeKeep.Name = "cbKladdeKeep";
            this.cbKladdeKeep.Size = new System.Drawing.Size(17, 20);
            this.cbKladdeKeep.TabIndex = 60;
            // 
            // lbl_auto_F5
            // 
            this.lbl_auto_F5.AutoSize = true;
            this.lbl_auto_F5.Location = new System.Drawing.Point(26, 76);
            this.lbl_auto_F5.Name = "lbl_auto_F5";
            this.lbl_auto_F5.Size = new System.Drawing.Size(102, 13);
            this.lbl_auto_F5.TabIndex = 659;
            this.lbl_auto_F5.Text = "Vare: Automatisk F5";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 655;
            this.label1.Text = "Blivende";
            // 
            // gb_InvenJourName_settings
            // 
            this.gb_InvenJourName_settings.Controls.Add(this.lbl_annex_no_current);
            this.gb_InvenJourName_settings.Controls.Add(this.tbx_annex_no_current);
            this.gb_InvenJourName_settings.Controls.Add(this.label9);
            this.gb_InvenJourName_settings.Controls.Add(this.label10);
            this.gb_InvenJourName_settings.Controls.Add(this.tbKladdeNavn);
            this.gb_InvenJourName_settings.Controls.Add(this.tbKladdeId);
            this.gb_InvenJourName_settings.Controls.Add(this.tbLastBookedDate);
            this.gb_InvenJourName_settings.Controls.Add(this.label8);
            this.gb_InvenJourName_settings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_InvenJourName_settings.Location = new System.Drawing.Point(3, 19);
            this.gb_InvenJourName_settings.Name = "gb_InvenJourName_settings";
            this.gb_InvenJourName_settings.Size = new System.Drawing.Size(741, 160);
            this.gb_InvenJourName_settings.TabIndex = 664;
            this.gb_InvenJourName_settings.Text = "Kassekladde";
            // 
            // lbl_annex_no_current
            // 
            this.lbl_annex_no_current.AutoSize = true;
            this.lbl_annex_no_current.Location = new System.Drawing.Point(26, 113);
            this.lbl_annex_no_current.Name = "lbl_annex_no_current";
            this.lbl_annex_no_current.Size = new System.Drawing.Size(105, 13);
            this.lbl_annex_no_current.TabIndex = 610;
            this.lbl_annex_no_current.Text = "Sidst brugte bilagsnr.";
            // 
            // tbx_annex_no_current
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Right";
            this.tbx_annex_no_current.Appearance = appearance2;
            this.tbx_annex_no_current.BackColor = System.Drawing.Color.White;
            this.tbx_annex_no_current.Location = new System.Drawing.Point(145, 109);
            this.tbx_annex_no_current.Name = "tbx_annex_no_current";
            this.tbx_annex_no_current.ReadOnly = true;
            this.tbx_annex_no_current.Size = new System.Drawing.Size(104, 21);
            this.tbx_annex_no_current.TabIndex = 609;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 586;
            this.label9.Text = "Kladde Id";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 587;
            this.label10.Text = "Kladdenavn";
            // 
            // tbKladdeNavn
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbKladdeNavn.Appearance = appearance3;
            this.tbKladdeNavn.BackColor = System.Drawing.Color.White;
            this.tbKladdeNavn.Location = new System.Drawing.Point(145, 55);
            this.tbKladdeNavn.Name = "tbKladdeNavn";
            this.tbKladdeNavn.ReadOnly = true;
            this.tbKladdeNavn.Size = new System.Drawing.Size(293, 21);
            this.tbKladdeNavn.TabIndex = 20;
            // 
            // tbKladdeId
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.TextHAlignAsString = "Right";
            this.tbKladdeId.Appearance = appearance4;
            this.tbKladdeId.BackColor = System.Drawing.Color.White;
            this.tbKladdeId.Location = new System.Drawing.Point(145, 28);
            this.tbKladdeId.Name = "tbKladdeId";
            this.tbKladdeId.ReadOnly = true;
            this.tbKladdeId.Size = new System.Drawing.Size(105, 21);
            this.tbKladdeId.TabIndex = 10;
            // 
            // tbLastBookedDate
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Black;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbLastBookedDate.Appearance = appearance5;
            this.tbLastBookedDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.tbLastBookedDate.BackColor = System.Drawing.Color.White;
            this.tbLastBookedDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbLastBookedDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbLastBookedDate.Location = new System.Drawing.Point(145, 82);
            this.tbLastBookedDate.Name = "tbLastBookedDate";
            this.tbLastBookedDate.NullText = "00-00-0000";
            this.tbLastBookedDate.ReadOnly = true;
            this.tbLastBookedDate.Size = new System.Drawing.Size(83, 21);
            this.tbLastBookedDate.TabIndex = 40;
            this.tbLastBookedDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbLastBookedDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 603;
            this.label8.Text = "Sidst bogført";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraGrid1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(747, 495);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.ultraGrid1.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ultraGrid1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixedOrder;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGrid1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(747, 495);
            this.ultraGrid1.TabIndex = 7;
            this.ultraGrid1.Text = "ultraGrid1";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(747, 495);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox3);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance6;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(747, 495);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Kassekladde informationer";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor1);
            this.ultraGroupBox2.Controls.Add(this.label14);
            this.ultraGroupBox2.Controls.Add(this.label15);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor2);
            this.ultraGroupBox2.Controls.Add(this.label16);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor3);
            this.ultraGroupBox2.Controls.Add(this.label17);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor4);
            this.ultraGroupBox2.Controls.Add(this.ultraButton1);
            this.ultraGroupBox2.Controls.Add(this.label18);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor5);
            this.ultraGroupBox2.Controls.Add(this.label19);
            this.ultraGroupBox2.Controls.Add(this.ultraComboEditor1);
            this.ultraGroupBox2.Controls.Add(this.label20);
            this.ultraGroupBox2.Controls.Add(this.ultraCombo1);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor6);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor7);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor8);
            this.ultraGroupBox2.Controls.Add(this.ultraPictureBox2);
            this.ultraGroupBox2.Controls.Add(this.label21);
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor9);
            this.ultraGroupBox2.Controls.Add(this.label22);
            this.ultraGroupBox2.Controls.Add(this.label23);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 179);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(741, 313);
            this.ultraGroupBox2.TabIndex = 665;
            this.ultraGroupBox2.Text = "Indtastning";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Checked = true;
            this.ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraCheckEditor1.Enabled = false;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(165, 110);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor1.TabIndex = 670;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Cursor = System.Windows.Forms.Cursors.No;
            this.label14.Location = new System.Drawing.Point(26, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(128, 13);
            this.label14.TabIndex = 671;
            this.label14.Text = "Modkonto: Automatisk F5";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(242, 74);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(92, 13);
            this.label15.TabIndex = 669;
            this.label15.Text = "Post type kolonne";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.Enabled = false;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(361, 71);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor2.TabIndex = 668;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(242, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 667;
            this.label16.Text = "Projekt kolonner";
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.Enabled = false;
            this.ultraCheckEditor3.Location = new System.Drawing.Point(361, 51);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor3.TabIndex = 666;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 13);
            this.label17.TabIndex = 665;
            this.label17.Text = "Manuel nummerserie";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.Enabled = false;
            this.ultraCheckEditor4.Location = new System.Drawing.Point(165, 133);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor4.TabIndex = 664;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Enabled = false;
            this.ultraButton1.Location = new System.Drawing.Point(29, 190);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(191, 23);
            this.ultraButton1.TabIndex = 609;
            this.ultraButton1.Text = "Overtag kassekladden";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(26, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 13);
            this.label18.TabIndex = 657;
            this.label18.Text = "Udligninger Popup";
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.Checked = true;
            this.ultraCheckEditor5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor5.Enabled = false;
            this.ultraCheckEditor5.Location = new System.Drawing.Point(165, 71);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor5.TabIndex = 70;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(26, 162);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 13);
            this.label19.TabIndex = 663;
            this.label19.Text = "Fast modkonto";
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "";
            valueListItem2.DataValue = "Finans";
            valueListItem2.DisplayText = "Finans";
            this.ultraComboEditor1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraComboEditor1.Location = new System.Drawing.Point(278, 163);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.ReadOnly = true;
            this.ultraComboEditor1.Size = new System.Drawing.Size(93, 21);
            this.ultraComboEditor1.TabIndex = 100;
            this.ultraComboEditor1.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(242, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 13);
            this.label20.TabIndex = 662;
            this.label20.Text = "Extern Bilag kolonne";
            // 
            // ultraCombo1
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance7;
            this.ultraCombo1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance14;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance17;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.ultraCombo1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo1.Location = new System.Drawing.Point(145, 162);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.ReadOnly = true;
            this.ultraCombo1.Size = new System.Drawing.Size(127, 22);
            this.ultraCombo1.TabIndex = 110;
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.Enabled = false;
            this.ultraCheckEditor6.Location = new System.Drawing.Point(361, 30);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor6.TabIndex = 90;
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.Checked = true;
            this.ultraCheckEditor7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor7.Enabled = false;
            this.ultraCheckEditor7.Location = new System.Drawing.Point(165, 91);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor7.TabIndex = 80;
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.Enabled = false;
            this.ultraCheckEditor8.Location = new System.Drawing.Point(165, 31);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor8.TabIndex = 50;
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(188, 94);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(12, 12);
            this.ultraPictureBox2.TabIndex = 660;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(26, 33);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 13);
            this.label21.TabIndex = 631;
            this.label21.Text = "Stående";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.Checked = true;
            this.ultraCheckEditor9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor9.Enabled = false;
            this.ultraCheckEditor9.Location = new System.Drawing.Point(165, 51);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor9.TabIndex = 60;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 94);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(108, 13);
            this.label22.TabIndex = 659;
            this.label22.Text = "Konto: Automatisk F5";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(26, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 13);
            this.label23.TabIndex = 655;
            this.label23.Text = "Blivende";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.label24);
            this.ultraGroupBox3.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox3.Controls.Add(this.label25);
            this.ultraGroupBox3.Controls.Add(this.label26);
            this.ultraGroupBox3.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBox3.Controls.Add(this.ultraTextEditor3);
            this.ultraGroupBox3.Controls.Add(this.ultraDateTimeEditor1);
            this.ultraGroupBox3.Controls.Add(this.label27);
            this.ultraGroupBox3.Controls.Add(this.label28);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor2);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 19);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(741, 160);
            this.ultraGroupBox3.TabIndex = 664;
            this.ultraGroupBox3.Text = "Kassekladde";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(26, 113);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 13);
            this.label24.TabIndex = 610;
            this.label24.Text = "Bilagsnr. start";
            // 
            // ultraTextEditor1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.TextHAlignAsString = "Right";
            this.ultraTextEditor1.Appearance = appearance19;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.Location = new System.Drawing.Point(145, 109);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(104, 21);
            this.ultraTextEditor1.TabIndex = 609;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(26, 32);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.TabIndex = 586;
            this.label25.Text = "Kladde Id";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 59);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 13);
            this.label26.TabIndex = 587;
            this.label26.Text = "Kladdenavn";
            // 
            // ultraTextEditor2
            // 
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.ultraTextEditor2.Appearance = appearance2;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.Location = new System.Drawing.Point(145, 55);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            this.ultraTextEditor2.Size = new System.Drawing.Size(293, 21);
            this.ultraTextEditor2.TabIndex = 20;
            // 
            // ultraTextEditor3
            // 
            appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.TextHAlignAsString = "Right";
            this.ultraTextEditor3.Appearance = appearance3;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.Location = new System.Drawing.Point(145, 28);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.Size = new System.Drawing.Size(105, 21);
            this.ultraTextEditor3.TabIndex = 10;
            // 
            // ultraDateTimeEditor1
            // 
            appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.ultraDateTimeEditor1.Appearance = appearance4;
            this.ultraDateTimeEditor1.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Month;
            this.ultraDateTimeEditor1.BackColor = System.Drawing.Color.White;
            this.ultraDateTimeEditor1.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraDateTimeEditor1.Location = new System.Drawing.Point(145, 82);
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.NullText = "00-00-0000";
            this.ultraDateTimeEditor1.ReadOnly = true;
            this.ultraDateTimeEditor1.Size = new System.Drawing.Size(83, 21);
            this.ultraDateTimeEditor1.TabIndex = 40;
            this.ultraDateTimeEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraDateTimeEditor1.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 86);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 13);
            this.label27.TabIndex = 603;
            this.label27.Text = "Sidst bogført";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(300, 113);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 13);
            this.label28.TabIndex = 608;
            this.label28.Text = "Nummerserie";
            this.label28.Visible = false;
            // 
            // ultraComboEditor2
            // 
            appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.Color.White;
            this.ultraComboEditor2.Appearance = appearance5;
            this.ultraComboEditor2.BackColor = System.Drawing.Color.White;
            this.ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = ((short)(0));
            valueListItem3.DisplayText = "Ekstern";
            valueListItem4.DataValue = ((short)(1));
            valueListItem4.DisplayText = "Intern";
            this.ultraComboEditor2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ultraComboEditor2.LimitToList = true;
            this.ultraComboEditor2.Location = new System.Drawing.Point(419, 109);
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.ReadOnly = true;
            this.ultraComboEditor2.Size = new System.Drawing.Size(104, 21);
            this.ultraComboEditor2.TabIndex = 30;
            this.ultraComboEditor2.Visible = false;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Top";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(767, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 576);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(767, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 521);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(759, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 521);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenJourName_Fill_Panel
            // 
            // 
            // InvenJourName_Fill_Panel.ClientArea
            // 
            this.InvenJourName_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourName);
            this.InvenJourName_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.InvenJourName_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenJourName_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenJourName_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenJourName_Fill_Panel.Name = "InvenJourName_Fill_Panel";
            this.InvenJourName_Fill_Panel.Size = new System.Drawing.Size(751, 521);
            this.InvenJourName_Fill_Panel.TabIndex = 8;
            // 
            // tcInvenJourName
            // 
            this.tcInvenJourName.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcInvenJourName.Controls.Add(this.ultraTabPageControl1);
            this.tcInvenJourName.Controls.Add(this.ultraTabPageControl2);
            this.tcInvenJourName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInvenJourName.Location = new System.Drawing.Point(0, 0);
            this.tcInvenJourName.Name = "tcInvenJourName";
            this.tcInvenJourName.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcInvenJourName.Size = new System.Drawing.Size(751, 475);
            this.tcInvenJourName.TabIndex = 15;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Liste";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Generelt";
            this.tcInvenJourName.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(747, 449);
            // 
            // PanelBund
            // 
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.lThisKladde);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 475);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(751, 46);
            this.PanelBund.TabIndex = 14;
            // 
            // lThisKladde
            // 
            this.lThisKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lThisKladde.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lThisKladde.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lThisKladde.Location = new System.Drawing.Point(0, 0);
            this.lThisKladde.Name = "lThisKladde";
            this.lThisKladde.Size = new System.Drawing.Size(751, 46);
            this.lThisKladde.TabIndex = 587;
            this.lThisKladde.Text = "Ingen kladde valgt";
            this.lThisKladde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(8, 55);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl1.Size = new System.Drawing.Size(751, 521);
            this.ultraTabControl1.TabIndex = 14;
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Liste";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Generelt";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(747, 495);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // InvenJourName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 584);
            this.Controls.Add(this.InvenJourName_Fill_Panel);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "InvenJourName";
            this.Text = "InvenJourName";
            this.Load += new System.EventHandler(this.InvenJourName_Load);
            this.Shown += new System.EventHandler(this.InvenJourName_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenJourName_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvenJourName)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbKaldde_frame)).EndInit();
            this.gbKaldde_frame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_type_settings)).EndInit();
            this.gb_type_settings.ResumeLayout(false);
            this.gb_type_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_auto_F5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKladdeKeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_InvenJourName_settings)).EndInit();
            this.gb_InvenJourName_settings.ResumeLayout(false);
            this.gb_InvenJourName_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_annex_no_current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKladdeNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKladdeId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastBookedDate)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.InvenJourName_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenJourName_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourName)).EndInit();
            this.tcInvenJourName.ResumeLayout(false);
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
