/*
 * Shows the CRM keyword table in a grid on the "Liste" tab, and shows the current row's Id,
 * keyword and two flags in editors on the "Generelt" tab. GetData loads the table into a new
 * DataSet and BindingSource, and BindingForm binds both the grid and the editors to that source,
 * so the grid's active row decides what the editors show. The ribbon's add and edit tools lock the
 * grid, list tab and navigator and enable the editors; save and cancel send the pending change
 * through DbFunctionsAll.DoInsertUpdateCancel and unlock them again. Refresh remembers the active
 * row index and the sort, calls GetData, then puts both back. The data set, binding source and
 * wait form are shared fields that every GetData call replaces.
 */
using System;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using MenuToolLib;
using GlobalCacheAll;
using Infragistics.Win;
using SplashScreen;
using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;

namespace Landaro.CRM
{
    /// <summary>
    /// A Windows Form whose controls are created in InitializeComponent and whose behaviour comes
    /// from the grid, toolbar, load and key handlers below.
    /// </summary>
    public class CRMKeyWords : Form
    {
        /// <summary>
        /// Holds the wait form only while GetData is running, and is null otherwise; the catch
        /// blocks in the load and refresh handlers test it to close a wait form left open by a
        /// failed load.
        /// </summary>
        private SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// These three start empty and are replaced on each GetData call, so code that kept a
        /// reference to an earlier instance would no longer see the bound data.
        /// </summary>
        private DataTable _dtCRMKeyWords = new DataTable();
        private DataSet _dsCRMKeyWords = new DataSet();
        private BindingSource _bsCRMKeyWords = new BindingSource();

        #region " Windows Form Designer generated code "

        public CRMKeyWords()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // The menu cache takes the application path from the global cache before the ribbon
            // tab is built from it.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // The prefix is written to the shared global cache, so it holds for any other code
            // that reads the cache after this form is created.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // The ribbon tab is built from this form's name, so the name must stay the same as the
            // one the menu data uses.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // When disposing is true the call came from Dispose, so the designer component
            // container is released; otherwise only the base form cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel CRMKeyWords_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKeyWords_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKeyWords_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKeyWords_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKeyWords_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Tab index 0 is "Liste" with the grid and index 1 is "Generelt" with the editors; the
        /// handlers switch tabs by index, so the order of the tabs in InitializeComponent must stay
        /// the same.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCrmKeyWords;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbCrmKeyWords;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeyWordActive;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKeyWord;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKeyWordId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCRMKeyWords;
        /// <summary>
        /// Set up in InitializeComponent to work on gridCRMKeyWords with CrmKeyWord as its title
        /// column, so it moves through the same rows that drive the editors.
        /// </summary>
        private Landaro.Functions.GridNavigator gridNavigator1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbKeyWordDefaultInGrid;
        private Label label3;

        /// <summary>
        /// Builds the two tab pages, the grid and the editor group, and wires the grid, toolbar,
        /// Load and KeyDown events. The text editors start read-only and the check boxes disabled;
        /// the ribbon handlers change this through SetMemGroupEnable while a record is being added
        /// or edited.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCRMKeyWords = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbCrmKeyWords = new Infragistics.Win.Misc.UltraGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbKeyWordDefaultInGrid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbKeyWordActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbKeyWord = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbKeyWordId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CRMKeyWords_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcCrmKeyWords = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.gridNavigator1 = new Landaro.Functions.GridNavigator();
            this._CRMKeyWords_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMKeyWords_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKeyWords_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCRMKeyWords)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCrmKeyWords)).BeginInit();
            this.gbCrmKeyWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyWordDefaultInGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyWordActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKeyWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKeyWordId)).BeginInit();
            this.CRMKeyWords_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMKeyWords_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmKeyWords)).BeginInit();
            this.tcCrmKeyWords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridCRMKeyWords);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(434, 307);
            // 
            // gridCRMKeyWords
            // 
            this.gridCRMKeyWords.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridCRMKeyWords.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRMKeyWords.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridCRMKeyWords.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCRMKeyWords.DisplayLayout.GroupByBox.Hidden = true;
            this.gridCRMKeyWords.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCRMKeyWords.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCRMKeyWords.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridCRMKeyWords.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridCRMKeyWords.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRMKeyWords.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRMKeyWords.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCRMKeyWords.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridCRMKeyWords.DisplayLayout.Override.CellPadding = 0;
            this.gridCRMKeyWords.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridCRMKeyWords.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridCRMKeyWords.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridCRMKeyWords.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridCRMKeyWords.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCRMKeyWords.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridCRMKeyWords.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridCRMKeyWords.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCRMKeyWords.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridCRMKeyWords.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCRMKeyWords.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCRMKeyWords.DisplayLayout.UseFixedHeaders = true;
            this.gridCRMKeyWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCRMKeyWords.Location = new System.Drawing.Point(0, 0);
            this.gridCRMKeyWords.Name = "gridCRMKeyWords";
            this.gridCRMKeyWords.Size = new System.Drawing.Size(434, 307);
            this.gridCRMKeyWords.TabIndex = 6;
            this.gridCRMKeyWords.Text = "ultraGrid1";
            this.gridCRMKeyWords.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCRMKeyWords_InitializeLayout);
            this.gridCRMKeyWords.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCRMKeyWords_InitializeRow);
            this.gridCRMKeyWords.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCRMKeyWords_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbCrmKeyWords);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 307);
            // 
            // gbCrmKeyWords
            // 
            this.gbCrmKeyWords.Controls.Add(this.label3);
            this.gbCrmKeyWords.Controls.Add(this.cbKeyWordDefaultInGrid);
            this.gbCrmKeyWords.Controls.Add(this.cbKeyWordActive);
            this.gbCrmKeyWords.Controls.Add(this.tbKeyWord);
            this.gbCrmKeyWords.Controls.Add(this.tbKeyWordId);
            this.gbCrmKeyWords.Controls.Add(this.label1);
            this.gbCrmKeyWords.Controls.Add(this.label2);
            this.gbCrmKeyWords.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbCrmKeyWords.HeaderAppearance = appearance1;
            this.gbCrmKeyWords.Location = new System.Drawing.Point(0, 0);
            this.gbCrmKeyWords.Name = "gbCrmKeyWords";
            this.gbCrmKeyWords.Size = new System.Drawing.Size(434, 307);
            this.gbCrmKeyWords.TabIndex = 558;
            this.gbCrmKeyWords.Text = "Stamdata";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Vis i grid (default)";
            // 
            // cbKeyWordDefaultInGrid
            // 
            appearance2.TextVAlignAsString = "Bottom";
            this.cbKeyWordDefaultInGrid.Appearance = appearance2;
            this.cbKeyWordDefaultInGrid.AutoSize = true;
            this.cbKeyWordDefaultInGrid.Enabled = false;
            this.cbKeyWordDefaultInGrid.Location = new System.Drawing.Point(113, 79);
            this.cbKeyWordDefaultInGrid.Name = "cbKeyWordDefaultInGrid";
            this.cbKeyWordDefaultInGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbKeyWordDefaultInGrid.Size = new System.Drawing.Size(14, 13);
            this.cbKeyWordDefaultInGrid.TabIndex = 40;
            // 
            // cbKeyWordActive
            // 
            appearance3.TextVAlignAsString = "Bottom";
            this.cbKeyWordActive.Appearance = appearance3;
            this.cbKeyWordActive.AutoSize = true;
            this.cbKeyWordActive.Enabled = false;
            this.cbKeyWordActive.Location = new System.Drawing.Point(218, 26);
            this.cbKeyWordActive.Name = "cbKeyWordActive";
            this.cbKeyWordActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbKeyWordActive.Size = new System.Drawing.Size(46, 17);
            this.cbKeyWordActive.TabIndex = 20;
            this.cbKeyWordActive.Text = "Aktiv";
            // 
            // tbKeyWord
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.tbKeyWord.Appearance = appearance4;
            this.tbKeyWord.BackColor = System.Drawing.Color.White;
            this.tbKeyWord.Location = new System.Drawing.Point(113, 52);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.ReadOnly = true;
            this.tbKeyWord.Size = new System.Drawing.Size(299, 21);
            this.tbKeyWord.TabIndex = 30;
            // 
            // tbKeyWordId
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.tbKeyWordId.Appearance = appearance5;
            this.tbKeyWordId.BackColor = System.Drawing.Color.White;
            this.tbKeyWordId.Location = new System.Drawing.Point(113, 25);
            this.tbKeyWordId.Name = "tbKeyWordId";
            this.tbKeyWordId.ReadOnly = true;
            this.tbKeyWordId.Size = new System.Drawing.Size(99, 21);
            this.tbKeyWordId.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = " ";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nøgleord";
            // 
            // CRMKeyWords_Fill_Panel
            // 
            // 
            // CRMKeyWords_Fill_Panel.ClientArea
            // 
            this.CRMKeyWords_Fill_Panel.ClientArea.Controls.Add(this.tcCrmKeyWords);
            this.CRMKeyWords_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.CRMKeyWords_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMKeyWords_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMKeyWords_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRMKeyWords_Fill_Panel.Name = "CRMKeyWords_Fill_Panel";
            this.CRMKeyWords_Fill_Panel.Size = new System.Drawing.Size(438, 365);
            this.CRMKeyWords_Fill_Panel.TabIndex = 0;
            // 
            // tcCrmKeyWords
            // 
            this.tcCrmKeyWords.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCrmKeyWords.Controls.Add(this.ultraTabPageControl4);
            this.tcCrmKeyWords.Controls.Add(this.ultraTabPageControl6);
            this.tcCrmKeyWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCrmKeyWords.Location = new System.Drawing.Point(0, 0);
            this.tcCrmKeyWords.Name = "tcCrmKeyWords";
            this.tcCrmKeyWords.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcCrmKeyWords.Size = new System.Drawing.Size(438, 333);
            this.tcCrmKeyWords.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Generelt";
            this.tcCrmKeyWords.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(434, 307);
            // 
            // gridNavigator1
            // 
            this.gridNavigator1._TitleColumnName = "CrmKeyWord";
            this.gridNavigator1._Ultragrid = this.gridCRMKeyWords;
            this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridNavigator1.Location = new System.Drawing.Point(0, 333);
            this.gridNavigator1.Name = "gridNavigator1";
            this.gridNavigator1.Size = new System.Drawing.Size(438, 32);
            this.gridNavigator1.TabIndex = 0;
            // 
            // _CRMKeyWords_Toolbars_Dock_Area_Left
            // 
            this._CRMKeyWords_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKeyWords_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKeyWords_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMKeyWords_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKeyWords_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMKeyWords_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMKeyWords_Toolbars_Dock_Area_Left.Name = "_CRMKeyWords_Toolbars_Dock_Area_Left";
            this._CRMKeyWords_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 365);
            this._CRMKeyWords_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMKeyWords_Toolbars_Dock_Area_Right
            // 
            this._CRMKeyWords_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKeyWords_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKeyWords_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMKeyWords_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKeyWords_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMKeyWords_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(446, 55);
            this._CRMKeyWords_Toolbars_Dock_Area_Right.Name = "_CRMKeyWords_Toolbars_Dock_Area_Right";
            this._CRMKeyWords_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 365);
            this._CRMKeyWords_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKeyWords_Toolbars_Dock_Area_Top
            // 
            this._CRMKeyWords_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKeyWords_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKeyWords_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMKeyWords_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKeyWords_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMKeyWords_Toolbars_Dock_Area_Top.Name = "_CRMKeyWords_Toolbars_Dock_Area_Top";
            this._CRMKeyWords_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(454, 55);
            this._CRMKeyWords_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKeyWords_Toolbars_Dock_Area_Bottom
            // 
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 420);
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.Name = "_CRMKeyWords_Toolbars_Dock_Area_Bottom";
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(454, 8);
            this._CRMKeyWords_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CRMKeyWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 428);
            this.Controls.Add(this.CRMKeyWords_Fill_Panel);
            this.Controls.Add(this._CRMKeyWords_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMKeyWords_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMKeyWords_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMKeyWords_Toolbars_Dock_Area_Top);
            this.Name = "CRMKeyWords";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CRM Nøgleord";
            this.Load += new System.EventHandler(this.CRMKeyWords_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMKeyWords_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCRMKeyWords)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCrmKeyWords)).EndInit();
            this.gbCrmKeyWords.ResumeLayout(false);
            this.gbCrmKeyWords.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyWordDefaultInGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyWordActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKeyWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKeyWordId)).EndInit();
            this.CRMKeyWords_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMKeyWords_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmKeyWords)).EndInit();
            this.tcCrmKeyWords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// KeyPreview lets the form see key presses before the focused control, so the shared
        /// shortcuts in CRMKeyWords_KeyDown work from any field.
        /// </summary>
        private void CRMKeyWords_Load(Object sender, EventArgs e)
        {
            //her skal eventuelle formindstillinger laves
            this.KeyPreview = true;

            // The colour scheme is a static setting of the library, so it also applies outside
            // this form.
            Office2007ColorTable.ColorScheme = Office2007ColorScheme.Silver;

            try
            {
                // Row position 0 activates the first keyword when the table has any rows.
                GetData(0);
            }
            catch (Exception ex)
            {
                // The wait form shown by GetData is closed here when loading fails and it is still
                // open, before the message and the form is closed.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
                MessageBox.Show("Fejl i load: " + ex.Message);
                // The form closes itself when the first load fails, so it is never left open
                // without data.
                Close();
            }
        }

        /// <summary>
        /// Each key press is handed to the shared shortcut handler together with the form name.
        /// </summary>
        private void CRMKeyWords_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A new shortcut object is built for each key press and carries only the form name and
            // the key arguments.
            Landaro.Utilities.shortcuts ShortCutClass = new Landaro.Utilities.shortcuts();
            ShortCutClass.name = this.Name;
            ShortCutClass.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(ShortCutClass);
        }

        /// <summary>
        /// Loads all keywords, binds grid and editors and activates the row at _RowPos; a wait form
        /// is shown during the load and closed at the end.
        /// </summary>
        private void GetData(int _RowPos)
        {
            // The using block disposes the connection object even when loading throws; the wait
            // form is not closed on that path, which is why the callers' catch blocks close it.
            using (db_conn da = new db_conn())
            {
                // The wait form is opened before the query runs and stays open until the end of
                // this method.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion +
                " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ CRM Nøgleord ]..", 500);

                // The grid is unbound first, and a new data set and binding source are built on
                // every load, so BindingForm must rebind all controls to the new source.
                gridCRMKeyWords.DataSource = null;
                _dsCRMKeyWords = new DataSet();
                _bsCRMKeyWords = new BindingSource();

                // The returned table is added to the new data set below; Tables.Add throws if that
                // table already belongs to another data set.
                _dtCRMKeyWords = db_CRM_func.get_all_CRM_keywords(da.da);
                _dsCRMKeyWords.Tables.Add(_dtCRMKeyWords);
                // AcceptChanges marks the loaded rows as unchanged, so only rows added or edited
                // afterwards count as pending for the save.
                _dsCRMKeyWords.AcceptChanges();
                // The data set plus a data member, rather than the table itself, is the source, so
                // the binding source works on the named table.
                _bsCRMKeyWords.DataSource = _dsCRMKeyWords;
                // The member name must match the table name returned by get_all_CRM_keywords, and
                // the ribbon handlers look up the same name in the data set.
                _bsCRMKeyWords.DataMember = "CRMKeywords";

                // BindingForm must run after DataSource and DataMember are set, because it binds
                // to the current binding source.
                BindingForm();

                // Selection and active row are cleared so that only the requested row ends up
                // selected after the reload.
                gridCRMKeyWords.Selected.Rows.Clear();
                gridCRMKeyWords.ActiveRow = null;

                //activate the selected row
                if (gridCRMKeyWords.Rows.Count > 0)
                {
                    // The position is clamped to the last row; for example, a request for row 7
                    // with 5 rows gives Math.Min(7, 4) = 4, so the last row is activated. Callers
                    // in this form never pass a negative position.
                    _RowPos = Math.Min(_RowPos, gridCRMKeyWords.Rows.Count - 1);
                    gridCRMKeyWords.Rows[_RowPos].Activate();
                    gridCRMKeyWords.Rows[_RowPos].Selected = true;
                    try
                    {
                        // Edit is enabled only when there is a row; a missing tool key is logged
                        // and does not stop the load.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        // The log name is the current time as text with slashes and spaces turned
                        // into underscores and colons removed.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs GetData (#EnabledTrue)", ex, "");
                    }
                }
                else
                {
                    try
                    {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs GetData (#EnabledFalse)", ex, "");
                    }
                }

                //set focus på form
                gridCRMKeyWords.Focus();

                // Reached only when the load succeeds; setting the field back to null tells the
                // catch blocks that no wait form is open.
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;
            }
        }

        /// <summary>
        /// Old bindings are cleared before new ones are added; adding a second binding for the same
        /// property of a control throws.
        /// </summary>
        private void BindingForm()
        {
            // The group box bindings are cleared as a whole, so the four editor bindings added
            // below are the only ones left.
            DbFunctionsAll.ClearBindingInControl(gbCrmKeyWords);
            gridCRMKeyWords.DataBindings.Clear();
            // An empty member is used because the binding source already names the table through
            // its DataMember.
            gridCRMKeyWords.SetDataBinding(_bsCRMKeyWords, "");

            // Id and keyword use the plain Add overload, with formatting off and the default
            // update mode.
            tbKeyWordId.DataBindings.Add("Text", _bsCRMKeyWords, "Id");
            // The check boxes are bound with formatting on and write back on validation, so the
            // value reaches the row when the editor loses focus.
            cbKeyWordActive.DataBindings.Add("Checked", _bsCRMKeyWords, "ActiveNow", true, DataSourceUpdateMode.OnValidation);
            // CrmKeyWord is also the navigator's title column, so changing this field name affects
            // both.
            tbKeyWord.DataBindings.Add("Text", _bsCRMKeyWords, "CrmKeyWord");
            cbKeyWordDefaultInGrid.DataBindings.Add("Checked", _bsCRMKeyWords, "DefaultInGrid", true, DataSourceUpdateMode.OnValidation);
        }


        /// <summary>
        /// Tool keys are matched in lower case, so the key's case in the menu data does not matter;
        /// keys not listed here are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(System.Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                // A new row gets the active company, an empty keyword and both flags set to true,
                // then is appended to the table and its grid row is made current.
                case "add":
                    //add new record...
                    DataRow newRow = _dsCRMKeyWords.Tables["CRMKeywords"].NewRow();
                    newRow["Company"] = GlobalVar.ActiveId;
                    newRow["CrmKeyWord"] = "";
                    newRow["ActiveNow"] = true;
                    newRow["DefaultInGrid"] = true;

                    // Because GetData called AcceptChanges, this row is the only one in the Added
                    // state until it is saved or cancelled.
                    _dsCRMKeyWords.Tables["CRMKeywords"].Rows.Add(newRow);

                    // The grid row bound to the new data row is looked up, since sorting can put
                    // it anywhere; activating it moves the binding source to it, so the editors show it.
                    UltraGridRow _newGridRow = gridCRMKeyWords.Rows[gridCRMKeyWords.Rows.Count - 1];
                    // If no grid row is bound to the new data row, the last grid row is used
                    // instead.
                    foreach (UltraGridRow _gridRow in gridCRMKeyWords.Rows)
                    {
                        // The ListObject test skips grid rows whose object is not a DataRowView
                        // before the row comparison.
                        if (_gridRow.ListObject is DataRowView && ((DataRowView)_gridRow.ListObject).Row == newRow)
                            _newGridRow = _gridRow;
                    }
                    _newGridRow.Activate();
                    _newGridRow.Selected = true;

                    // The grid is redrawn so the new row shows up before the tab switch.
                    gridCRMKeyWords.Refresh();
                    
                    //selectedtabCHange
                    if (tcCrmKeyWords.SelectedTab.Index != 1)
                    {
                        // SelectedTab and ActiveTab are both set so the "Generelt" page is both
                        // shown and focused.
                        tcCrmKeyWords.SelectedTab = tcCrmKeyWords.Tabs[1];
                        tcCrmKeyWords.ActiveTab = tcCrmKeyWords.Tabs[1];
                    }

                    // While adding or editing only Save and Cancel are enabled, so the user cannot
                    // reload or start another record until the pending one is saved or cancelled.
                    try
                    {
                        // Each assignment throws if its key is missing; the empty catch then
                        // leaves that tool and the ones after it as they were.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch { }

                    // The list tab, grid and navigator are locked during the edit so the current
                    // row cannot change under the open editors.
                    gridCRMKeyWords.Enabled = false;
                    tcCrmKeyWords.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    // The editor group is enabled only for the length of the add or edit; save and
                    // cancel pass an empty mode to switch it back.
                    DbFunctionsAll.SetMemGroupEnable(gbCrmKeyWords, "enable");
                    // The id is kept read-only after the group is enabled, since it is the key
                    // used by the save.
                    tbKeyWordId.ReadOnly = true;
                    tbKeyWord.Focus();
                    // Selecting zero characters at index 0 puts the caret at the start of the
                    // keyword without highlighting any text.
                    tbKeyWord.Select(0, 0);
                    break;
                // Edit adds no row; the editors already show the row the grid made current through
                // the binding source.
                case "edit":

                    // Edit always switches to the "Generelt" tab, where the editors for the
                    // current row are.
                    if (tcCrmKeyWords.SelectedTab.Index == 0)
                    {
                        tcCrmKeyWords.SelectedTab = tcCrmKeyWords.Tabs[1];
                        tcCrmKeyWords.ActiveTab = tcCrmKeyWords.Tabs[1];
                    }

                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the add case, a missing tool key here is logged instead of being
                        // ignored.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                    }

                    gridCRMKeyWords.Enabled = false;
                    tcCrmKeyWords.Tabs[0].Enabled = false;
                    gridNavigator1.Enabled = false;

                    DbFunctionsAll.SetMemGroupEnable(gbCrmKeyWords, "enable");
                    tbKeyWordId.ReadOnly = true;
                    tbKeyWord.Focus();
                    tbKeyWord.Select(0, 0);
                    break;
                case "save":

                    // The wait cursor covers the save and the unlocking of the controls, and is
                    // reset to the default at the end of this case.
                    Cursor.Current = Cursors.WaitCursor;

                    DataRow olddr;
                    int olddrno;
                    int _position;
                    int _run;

                    // The current row, its table index and the binding position are read before
                    // the save, while the binding source still points at the edited row.
                    olddr = ((DataRowView)_bsCRMKeyWords.Current).Row;
                    olddrno = _dsCRMKeyWords.Tables["CRMKeywords"].Rows.IndexOf(olddr);
                    // The row, its index in the table and the binding position are taken before
                    // DoInsertUpdateCancel runs.
                    _position = _bsCRMKeyWords.Position;

                    // The save itself runs in DoInsertUpdateCancel against the "CRMKeywords" table
                    // with "Id" as key; the toolbar and grid below are unlocked whatever it
                    // returns.
                    _run = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMKeyWords, _dsCRMKeyWords, "CRMKeywords", 1, true, "Id");

                    // Afterwards the tool states are the reverse of the ones set by add and edit.
                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs ultraToolbarsManager1_ToolClick (#save)", ex, "");
                    }

                    // The grid, list tab and navigator are unlocked in the reverse order of the
                    // locks set by add and edit.
                    gridCRMKeyWords.Enabled = true;
                    tcCrmKeyWords.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;

                    // An empty mode string switches the editor group back to its locked state.
                    DbFunctionsAll.SetMemGroupEnable(gbCrmKeyWords, "");
                    gridCRMKeyWords.Refresh();

                    Cursor.Current = Cursors.Default;

                    break;
                case "cancel":
                    // Cancel goes through the same helper as save, so pending changes to the
                    // current row are dropped there before the controls are locked again.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMKeyWords, _dsCRMKeyWords, "CRMKeywords", 1, true, "Id");

                    // The same unlock steps as save, since cancel also ends the add or edit.
                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                    }

                    gridCRMKeyWords.Enabled = true;
                    tcCrmKeyWords.Tabs[0].Enabled = true;
                    gridNavigator1.Enabled = true;

                    DbFunctionsAll.SetMemGroupEnable(gbCrmKeyWords, "");
                    // Here the group box is redrawn instead of the grid, so the editors show the
                    // values left after the cancel.
                    gbCrmKeyWords.Refresh();

                    break;
                // No action is taken for the delete key.
                case "delete":
                    break;
                case "refresh":
                    try
                    {
                        // A value of -1 means no active row could be read before the reload.
                        int _row = -1;
                        bool _grid_sorted = false;
                        // The temporary layout holds a copy of the sort state only when at least
                        // one column is sorted; otherwise it stays empty and nothing is restored.
                        UltraGridLayout _grid_layout = new UltraGridLayout();
                        // Only band 0 is checked, because it is the only band set up in
                        // InitializeLayout.
                        if (gridCRMKeyWords.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _grid_sorted = true;
                            _grid_layout.CopyFrom(gridCRMKeyWords.DisplayLayout);
                        }

                        try
                        {
                            // With no active row, ActiveRow is null and the property access
                            // throws; the catch logs it and _row stays -1, so GetData(Math.Max(-1,
                            // 0)) reloads at row 0.
                            _row = gridCRMKeyWords.ActiveRow.Index;
                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMKeyWords.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");
                        }
                        // The grid is reloaded at the row that was active before the refresh;
                        // GetData activates that index in the new rows, kept in range of the
                        // reloaded table.
                        GetData(Math.Max(_row, 0));

                        // Rebinding in GetData drops the sort, so the sorted columns copied into
                        // the temporary layout before the reload are added back here with the same
                        // direction and group-by flag.
                        if (_grid_sorted)
                        {
                            // The columns are read from the copied layout, because the grid's own
                            // sort was lost when GetData rebound it.
                            foreach (UltraGridColumn ultracol in _grid_layout.Bands[0].SortedColumns)
                            {
                                // The second argument is true only for columns that were sorted
                                // descending, and the third keeps any group-by column grouped.
                                gridCRMKeyWords.DisplayLayout.Bands[0].SortedColumns.Add(ultracol.Key,
                                    ultracol.SortIndicator == SortIndicator.Descending ? true :
                                    false, ultracol.IsGroupByColumn);
                            }
                            // The saved index is re-activated only when a sort was restored,
                            // because the sorted order can put a different row at the index
                            // GetData activated.
                            if (_row > -1 && _row < gridCRMKeyWords.Rows.Count)
                            {
                                // The bounds check protects against a reload that returned fewer
                                // rows than before, for example when row 9 was active and only 6
                                // rows came back.
                                gridCRMKeyWords.Rows[_row].Activate();
                                gridCRMKeyWords.Rows[_row].Selected = true;
                            }
                        }

                        // The band's current sort is applied to the reloaded rows even when no
                        // sort was restored.
                        gridCRMKeyWords.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    catch (Exception ex)
                    {
                        // A GetData failure leaves its wait form open, so it is closed here before
                        // the error message.
                        if (_runWaitForm != null)
                        {
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        MessageBox.Show("Fejl i load: " + ex.Message);
                    }
                    break;
                case "exitform":
                    // Closing the form goes through the normal Dispose path, which releases the
                    // designer components.
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Runs when the grid gets its data source, so every GetData rebind applies these column
        /// settings again.
        /// </summary>
        private void gridCRMKeyWords_InitializeLayout(System.Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePosNumber = 0;

            //' Record selectors will be displayed without
            //' a theme Alpha transparency
            gridCRMKeyWords.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // The row selector header is drawn without the theme.
            gridCRMKeyWords.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridCRMKeyWords.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            // Band 0 is the keyword table itself, because the binding source points straight at
            // it.
            UltraGridBand band0 = e.Layout.Bands[0];

            // All columns are hidden first, so only the three columns set up below are shown,
            // whatever else the query returns.
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                // A column hidden here stays hidden unless it is one of the three made visible
                // below.
                band0.Columns[i].Hidden = true;
                band0.Columns[i].Filterable();
            }

            // The counter gives the shown columns the positions 1, 2 and 3 in the order Aktiv,
            // Grid, Nøgleord.
            _visiblePosNumber += 1;
            band0.Columns["ActiveNow"].Header.Caption = "Aktiv";
            // All three columns are 60 wide; with ExtendLastColumn set in the designer, the
            // keyword column, which comes last, is stretched to fill the rest of the width.
            band0.Columns["ActiveNow"].Width = 60;
            band0.Columns["ActiveNow"].Header.VisiblePosition = _visiblePosNumber;
            band0.Columns["ActiveNow"].Hidden = false;
            band0.Columns["ActiveNow"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["ActiveNow"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            _visiblePosNumber += 1;
            band0.Columns["DefaultInGrid"].Header.Caption = "Grid";
            band0.Columns["DefaultInGrid"].Width = 60;
            band0.Columns["DefaultInGrid"].Header.VisiblePosition = _visiblePosNumber;
            band0.Columns["DefaultInGrid"].Hidden = false;
            band0.Columns["DefaultInGrid"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["DefaultInGrid"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            _visiblePosNumber += 1;
            band0.Columns["CrmKeyWord"].Header.Caption = "Nøgleord";
            band0.Columns["CrmKeyWord"].Width = 60;
            band0.Columns["CrmKeyWord"].Header.VisiblePosition = _visiblePosNumber;
            band0.Columns["CrmKeyWord"].Hidden = false;
            band0.Columns["CrmKeyWord"].CellAppearance.TextHAlign = HAlign.Center;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking a cell selects the whole row, overriding the cell-edit click action set in
            // the designer.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // This runs after the settings above, so any overlapping setting it applies replaces
            // the ones made in this handler.
            Functions.ultragrid.set_grid_override_settings(gridCRMKeyWords, true, true, true, false, null, null);
        }

        /// <summary>
        /// Rows are coloured from the ActiveNow value as text, so a false value gives white on red
        /// and anything else, including an empty value, gives black on white.
        /// </summary>
        private void gridCRMKeyWords_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The cell value is compared as lower-case text; for example, a boolean false gives
            // "False", then "false", which selects red, while true gives "true" and falls to
            // white.
            if(e.Row.Cells["ActiveNow"].Value.ToString().ToLower() == "false")
            {
                e.Row.Appearance.BackColor = Color.Red;
                e.Row.Appearance.ForeColor = Color.White;
            }
            else
            {
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Double-clicking a real row opens the "Generelt" tab for that row; the index check leaves
        /// out rows that are not data rows.
        /// </summary>
        private void gridCRMKeyWords_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridCRMKeyWords.ActiveRow != null)
            {
                // The row that was double-clicked is not checked itself; the tab switch depends
                // only on the grid's active row.
                if (gridCRMKeyWords.ActiveRow.Index != -1)
                {
                    if (tcCrmKeyWords.SelectedTab.Index != 1)
                    {
                        tcCrmKeyWords.SelectedTab = tcCrmKeyWords.Tabs[1];
                        tcCrmKeyWords.ActiveTab = tcCrmKeyWords.Tabs[1];
                    }
                }
            }
        }
    }
}
