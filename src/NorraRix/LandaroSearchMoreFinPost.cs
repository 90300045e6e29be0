/*
 * Shows a search form for ledger postings. Load calls GetData with an empty text to bind a table
 * with no rows, and the search button, or Enter in the search box, calls GetData with the typed
 * text. GetData fetches a table from DBFinansposterFunc, wraps it in a new DataSet and
 * BindingSource, and binds gridFaq to it, which raises gridFaq_InitializeLayout. That handler
 * hides all columns, shows nine in a fixed order, stores the code-built layout in df_grid_display
 * and then applies the layout saved under the form's name. Shown then stores the resulting layout
 * in grid_display, and the column chooser receives both byte arrays.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.BusinessLogic;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using ToolLib;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;

namespace NorraRix
{
    /// <summary>
    /// Lookup form for ledger postings. A search text is sent to the data layer, and the rows that
    /// come back are bound to gridFaq. Each user's saved column layout is applied on top of the
    /// default one built in code.
    /// </summary>
    public class LandaroSearchMoreFinPost : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the latest query result. GetData replaces it on every call rather than refilling
        /// it, so any reference taken earlier points at the old table.
        /// </summary>
        DataTable _dtFAQSearch = new DataTable();
        /// <summary>
        /// Recreated in GetData on each call, because the new result table cannot be added to a
        /// DataSet that already holds the previous one.
        /// </summary>
        DataSet _dsFAQSearch = new DataSet();
        /// <summary>
        /// Recreated alongside the DataSet in GetData and passed to gridFaq.SetDataBinding, so the
        /// grid always binds to the newest one.
        /// </summary>
        BindingSource _bsFAQSearch = new BindingSource();
        /// <summary>
        /// The table that GetMedarbejderUserNameFromId filters. It must have an Id column and a
        /// Username column for that lookup to return anything but "".
        /// </summary>
        DataTable _dtRessource = new DataTable();

        Image _imageCreated;
        Image _imagePlanned;
        Image _imageIntime;
        Image _imageWating;
        Image _imageDeferred;
        Image _imageFinished;
        Image _imageCompleted;
        Image _imageDeleteLine;
        Image _imageMoveLine;

		/// <summary>
		/// Layout bytes captured in the Shown handler. It starts as an empty array, so it is never
		/// null if the column chooser opens before Shown.
		/// </summary>
		private byte[] grid_display = new byte[0];
		/// <summary>
		/// Layout bytes captured in gridFaq_InitializeLayout before the saved layout is applied.
		/// Like grid_display, it starts empty rather than null.
		/// </summary>
		private byte[] df_grid_display = new byte[0];
        /// <summary>
        /// A new wait form is created on each GetData call, and both exit paths of the try dispose
        /// it.
        /// </summary>
        SplashScreen.CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel LandaroFAQ_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFaq;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFaqSearch;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.Misc.UltraButton uBuSearch;
        private System.ComponentModel.IContainer components = null;

        #region Constructor, Dispose    
        public LandaroSearchMoreFinPost()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // ultraToolbarsManager1 is constructed with this.components, so it is disposed here
            // together with the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events

        private void LandaroFAQ_Load(object sender, System.EventArgs e)
        {
            // The form receives key presses before the focused control, so the general shortcuts
            // work anywhere in the window.
            KeyPreview = true;
    
            // Replaces the group box caption set in InitializeComponent, so the designer text is
            // only seen at design time.
            this.ultraGroupBox1.Text = "Udvidet søgning på finansposter: BilagsNr, KontoNr, Tekst, Eksternt BilagsNr, Transaktionsid";
                    
            // An empty search binds only the table's columns, so the grid has its layout before
            // any postings are loaded.
            GetData("");

        }
                
        private void LandaroFAQ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The form name and the raw key event travel together in one shortcuts object to the
            // shared handler. This handler sees keys from child controls only because Load sets
            // KeyPreview.
            shortcuts p_sc = new shortcuts();
            p_sc.name = this.Name;
            p_sc.keys_pressed = e;

            shortcuts.run_general_shortcuts(p_sc);
        }
        #endregion

        /// <summary>
        /// Copies every source row into _dtDest and then marks all of _dtDest as unchanged. On an
        /// exception it logs and returns false, and any rows already imported stay in _dtDest.
        /// </summary>
        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest)
        {
            try
            {
                // ImportRow keeps each row's values and row state, which is why AcceptChanges
                // follows. An empty source skips the loop and the method still returns true. A
                // null source or destination throws and the method returns false.
                foreach (DataRow _row in _dtSource.Rows)
                {
                    _dtDest.ImportRow(_row);
                }
                _dtDest.AcceptChanges();
                return true;

            }
            catch (Exception x)
            {
                // The timestamp has '/', ' ' and ':' replaced or removed so it contains none of
                // those characters.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMoreFinPOst.cs DataTableMergeRows (#_dtDest)", x, "");
                return false;
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh result for _searchText. On an exception the grid stays
        /// unbound, because its DataSource was cleared earlier.
        /// </summary>
        private void GetData(string _searchText)
        {
            // add splash screen
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            // The wait form is created and shown before the try, so an exception while showing it
            // is not caught here and goes to the caller.
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Landaro FAQ.. [ Poster ]..", 500);

            try
            {
                // A DataTable can belong to only one DataSet at a time, so a new DataSet is
                // created on every call instead of re-adding the table to the old one.
                _dsFAQSearch = new DataSet();
                _bsFAQSearch = new BindingSource();
                // Set sorce value to null - else the datatable gets mac, if multiple access
                this.gridFaq.DataSource = (object)null;

                // The query still runs for an empty search so the table keeps its schema. Clear
                // then drops the rows, which gives InitializeLayout the named columns with nothing
                // shown.
                if (_searchText == "")
                {                    
                    _dtFAQSearch = DBFinansposterFunc.GetAllFinPosterFAQ(_searchText, "Finansposter");
                    _dtFAQSearch.Clear();
                }
                else
                {
                    _dtFAQSearch = DBFinansposterFunc.GetAllFinPosterFAQ(_searchText, "Finansposter");
                }
                _dsFAQSearch.Tables.Add(_dtFAQSearch);
                // Marks every loaded row Unchanged, so edits later made in the grid, where
                // AllowUpdate is true, are the only changes the table tracks.
                _dsFAQSearch.AcceptChanges();

                _bsFAQSearch.DataSource = _dsFAQSearch;
                // This must equal the TableName of the returned table, or the BindingSource cannot
                // resolve the member.
                _bsFAQSearch.DataMember = "Finansposter";
                // Binding with an empty member uses the BindingSource's own list. The grid builds
                // its bands and columns from the bound table at this point.
                gridFaq.SetDataBinding(_bsFAQSearch, "");

                // Focus goes back to the search box so the user can refine the search and press
                // Enter again.
                this.ActiveControl = tbFaqSearch;

                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                // The wait form is closed and disposed on both the success and failure paths, so
                // it never stays open after an error.
                _runWaitForm.Dispose();
            }
            catch (Exception x)
            {
                // The wait form is closed before the message box opens, so the error dialog
                // appears with no wait form in front of it.
                _runWaitForm.settext1("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMoreFinPost.cs GetData", x, "");
                MessageBox.Show(x.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void uBuSearch_Click(object sender, System.EventArgs e)
        {
            // The text is passed unchanged. A text of only spaces is not equal to "", so it takes
            // the branch that keeps the returned rows.
            GetData(tbFaqSearch.Text);
        }

        /// <summary>
        /// Every column is hidden first and then exactly these nine are shown by name. Each name
        /// must exist in the result table, or the indexer throws.
        /// </summary>
        private void gridFaq_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _colPos = 0;
            gridFaq.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridFaq.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            // The bound source is a single table, so band 0 is the only band configured here.
            UltraGridBand band = e.Layout.Bands[0];
            // Every column, including those left hidden, gets the multi-select filter format. A
            // column the user later reveals through the column chooser therefore already has it.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                Landaro.Utilities.GridFilter.FormatColumnMultiSelectStandard(band.Columns[x]);
            }

            // Visible positions run from 1 to 9 in the order the blocks appear, so reordering a
            // block moves its column.
            _colPos = _colPos + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            // The designer sets AutoFitStyle.ResizeAllColumns, so the grid resizes the nine
            // widths, which total 630, to fill its own width instead of using them as fixed sizes.
            band.Columns["Dato"].Width = 40;
            band.Columns["Dato"].Header.VisiblePosition = _colPos;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Right;

            _colPos = _colPos + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilagsnr";
            band.Columns["BilagsNr"].Width = 30;
            band.Columns["BilagsNr"].Header.VisiblePosition = _colPos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            _colPos = _colPos + 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = _colPos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Right;

            _colPos = _colPos + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 150;
            band.Columns["Tekst"].Header.VisiblePosition = _colPos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Right;

            _colPos = _colPos + 1;
            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eks.Bilags";
            band.Columns["Eksternt_BilagsNr"].Width = 60;
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = _colPos;
            band.Columns["Eksternt_BilagsNr"].Hidden = false;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            _colPos = _colPos + 1;
            band.Columns["Dim"].Header.Caption = "Dimension";
            band.Columns["Dim"].Width = 40;
            band.Columns["Dim"].Header.VisiblePosition = _colPos;
            band.Columns["Dim"].Hidden = false;
            band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Right;

            _colPos = _colPos + 1;
            band.Columns["BelobRV"].Header.Caption = "Beløb";
            band.Columns["BelobRV"].Width = 70;
            band.Columns["BelobRV"].Header.VisiblePosition = _colPos;
            band.Columns["BelobRV"].Hidden = false;
            band.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Center;

            _colPos = _colPos + 1;
            band.Columns["MomsbelobRV"].Header.Caption = "Momsbeløb";
            band.Columns["MomsbelobRV"].Width = 70;
            band.Columns["MomsbelobRV"].Header.VisiblePosition = _colPos;
            band.Columns["MomsbelobRV"].Hidden = false;
            band.Columns["MomsbelobRV"].CellAppearance.TextHAlign = HAlign.Center;

            _colPos = _colPos + 1;
            band.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            band.Columns["TransAkt"].Width = 70;
            band.Columns["TransAkt"].Header.VisiblePosition = _colPos;
            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Left;

         

            // Grid override brugerdefineret 

            gridFaq.DisplayLayout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            // This replaces the designer's EditAndSelectText, so a click selects the whole row
            // instead of editing a cell.
            gridFaq.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(gridFaq, true, true, true, true);

			// The default layout is captured before the user's saved layout is applied, so
			// df_grid_display always holds the layout set up in code.
			df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridFaq);
			// This runs after df_grid_display has been captured, so any column settings in the
			// saved layout override the ones assigned above without changing the stored default.
			Landaro.Functions.ultragrid.sel_displaylayout(gridFaq, this.Name);
		}

        /// <summary>
        /// Returns the Username of the first row whose Id matches. It returns "" when there is no
        /// match or the lookup throws.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _username = "";
            try
            {
                // The filter is built from an int, so it is always a plain comparison. For
                // example, 42 gives "Id=42". If several rows match, only the first is used. A
                // missing Id column makes Select throw, and the catch returns "".
                DataRow[] _dr = _dtRessource.Select("Id=" + _medarbejderId + "");
                if (_dr.Length != 0)
                {
                    _username = _dr[0]["Username"].ToString();
                }


            }
            catch
            {
                _username = "";
            }
            return _username;
        }


        private void gridFaq_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }
       
        private void tbFaqSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Return are the same key value, so either test alone matches. PerformClick
            // sends the search through the same path as the button.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Enter in the search box and a click on uBuSearch both end in GetData with the
                // box's current text.
                uBuSearch.PerformClick();
            }
        }

        private void gridFaq_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
        }

		#region Button events + column chooser

		private void LandaroSearchMoreFinPost_Shown(object sender, EventArgs e)
		{
			// This is captured after Load and after the saved layout has been applied, so it
			// reflects what the user currently sees.
			grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridFaq);
		}

		private void gridFaq_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			// Passes both the current layout and the default one, so the chooser has both
			// available.
			Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridFaq, this.Name, e, df_grid_display);
		}

		#endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree: toolbar dock areas around a fill panel, which holds the top
        /// search panel and a tab control. The first tab holds gridFaq. The second tab is hidden
        /// and holds no controls. All event handlers of the form, grid, search box and button are
        /// wired here, and the grid's EditAndSelectText click action is later replaced in
        /// gridFaq_InitializeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroSearchMoreFinPost));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFaq = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.LandaroFAQ_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pnTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uBuSearch = new Infragistics.Win.Misc.UltraButton();
            this.tbFaqSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label38 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.LandaroFAQ_Fill_Panel.ClientArea.SuspendLayout();
            this.LandaroFAQ_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.pnTop.ClientArea.SuspendLayout();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFaqSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridFaq);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1080, 532);
            // 
            // gridFaq
            // 
            this.gridFaq.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFaq.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaq.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaq.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFaq.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFaq.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFaq.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFaq.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridFaq.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFaq.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFaq.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFaq.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFaq.DisplayLayout.Override.CellPadding = 0;
            this.gridFaq.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFaq.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFaq.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridFaq.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFaq.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFaq.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFaq.DisplayLayout.UseFixedHeaders = true;
            this.gridFaq.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridFaq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFaq.Location = new System.Drawing.Point(0, 0);
            this.gridFaq.Name = "gridFaq";
            this.gridFaq.Size = new System.Drawing.Size(1080, 532);
            this.gridFaq.TabIndex = 1;
            this.gridFaq.Text = "ultraGrid1";
            this.gridFaq.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFaq_InitializeLayout);
            this.gridFaq.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFaq_InitializeRow);
            this.gridFaq.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFaq_DoubleClickRow);
            this.gridFaq.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridFaq_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1080, 532);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            // 
            // _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top
            // 
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.Name = "_LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top";
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1100, 55);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom
            // 
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.Name = "_LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom";
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1100, 8);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left
            // 
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.Name = "_LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left";
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right
            // 
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1092, 55);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.Name = "_LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right";
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // LandaroFAQ_Fill_Panel
            // 
            this.LandaroFAQ_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.LandaroFAQ_Fill_Panel.ClientArea.Controls.Add(this.pnTop);
            this.LandaroFAQ_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroFAQ_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroFAQ_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroFAQ_Fill_Panel.Name = "LandaroFAQ_Fill_Panel";
            this.LandaroFAQ_Fill_Panel.Size = new System.Drawing.Size(1084, 637);
            this.LandaroFAQ_Fill_Panel.TabIndex = 8;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 79);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1084, 558);
            this.mcTab.TabIndex = 3;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Oversigt";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Editer";
            ultraTab2.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1080, 532);
            // 
            // pnTop
            // 
            this.pnTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1084, 79);
            this.pnTop.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uBuSearch);
            this.ultraGroupBox1.Controls.Add(this.tbFaqSearch);
            this.ultraGroupBox1.Controls.Add(this.label38);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.ultraGroupBox1.HeaderAppearance = appearance3;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1084, 79);
            this.ultraGroupBox1.TabIndex = 564;
            this.ultraGroupBox1.Text = "Udvidet Søgning";
            // 
            // uBuSearch
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.uBuSearch.Appearance = appearance1;
            this.uBuSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.uBuSearch.Location = new System.Drawing.Point(885, 22);
            this.uBuSearch.Name = "uBuSearch";
            this.uBuSearch.Padding = new System.Drawing.Size(15, 0);
            this.uBuSearch.ShowOutline = false;
            this.uBuSearch.Size = new System.Drawing.Size(87, 40);
            this.uBuSearch.TabIndex = 552;
            this.uBuSearch.Text = "Søg";
            this.uBuSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.uBuSearch.Click += new System.EventHandler(this.uBuSearch_Click);
            // 
            // tbFaqSearch
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            this.tbFaqSearch.Appearance = appearance2;
            this.tbFaqSearch.BackColor = System.Drawing.Color.White;
            this.tbFaqSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFaqSearch.Location = new System.Drawing.Point(81, 28);
            this.tbFaqSearch.Name = "tbFaqSearch";
            this.tbFaqSearch.Size = new System.Drawing.Size(793, 31);
            this.tbFaqSearch.TabIndex = 73;
            this.tbFaqSearch.TabStop = false;
            this.tbFaqSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFaqSearch_KeyDown);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 35);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Søg efter:";
            // 
            // LandaroSearchMoreFinPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.LandaroFAQ_Fill_Panel);
            this.Controls.Add(this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._LandaroSearchMoreFinPost_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroSearchMoreFinPost";
            this.Text = "Udvidet opgave søgning finansposter";
            this.Load += new System.EventHandler(this.LandaroFAQ_Load);
            this.Shown += new System.EventHandler(this.LandaroSearchMoreFinPost_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroFAQ_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFaq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.LandaroFAQ_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroFAQ_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.pnTop.ClientArea.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFaqSearch)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

	}
}
