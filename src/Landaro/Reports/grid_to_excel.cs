/*
 * Shows a data source in an Infragistics grid, shapes its columns from ColumnSettings and its rows
 * from RowSettings, and sends the visible rows to Excel, to a semicolon-separated flat file or to
 * a printed list. Load binds the source, which raises InitializeLayout: columns are hidden,
 * ordered, captioned and filtered, a default layout is snapshotted, and then the saved layout for
 * grid_display_name is loaded over it. InitializeRow styles each row, Shown snapshots the layout
 * as first displayed, and the column chooser receives both snapshots. Side menu item keys decide
 * which export or print path runs. The constructor also writes shared GlobalCache and
 * GlobalCacheMenu values that other code reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using System.Data;
using System.Diagnostics;
using Landaro.DAL;
using GlobalCacheAll;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Reports
{
    /// <summary>
    /// Reusable list window: callers fill bs_grid_to_excel, ColumnSettings, RowSettings and
    /// GridHeadline before showing it, and the side menu exports or prints the visible rows.
    /// </summary>
    public class grid_to_excel : Form
    {
        /// <summary>
        /// A new wait form is assigned on each Excel export and disposed in the finally block, so
        /// after an export this field refers to a disposed form.
        /// </summary>
        public Utilities.Loader.WaitFormSmall _runWaitForm;

        private Infragistics.Win.Misc.UltraPanel grid_to_excel_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridToExcel;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;

        /// <summary>
        /// The grid binds to this instance in Load, so replacing the field after Load does not
        /// rebind the grid.
        /// </summary>
        public BindingSource bs_grid_to_excel = new BindingSource();

        /// <summary>
        /// Only columns named here become visible; when the list is empty every column is shown and
        /// offered in the column chooser.
        /// </summary>
        public List<GridColumnSettings> ColumnSettings = new List<GridColumnSettings>();
        /// <summary>
        /// Rules are tried in list order for each row as it is initialised.
        /// </summary>
        public List<GridRowSettings> RowSettings = new List<GridRowSettings>();

        /// <summary>
        /// A non-empty value adds a centred group header over all columns and is passed to
        /// PrintGrid as the print title.
        /// </summary>
        public string GridHeadline = "";
        public string grid_display_name = "";
        /// <summary>
        /// Layout as first shown, captured in Shown; passed with df_grid_display to the column
        /// chooser.
        /// </summary>
        byte[] grid_display = new byte[] { };
        /// <summary>
        /// Layout built by InitializeLayout before any saved layout is applied.
        /// </summary>
        byte[] df_grid_display = new byte[] { };

        private System.ComponentModel.IContainer components = null;

        public grid_to_excel()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the controls it styles exist only from then
            // on.
            Landaro.Functions.StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared cache, so it applies to every reader of
            // GlobalCache, not only this form.
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void grid_to_excel_Load(object sender, System.EventArgs e)
        {
            // Saved layouts are looked up by this name. Without a name from the caller the form
            // name is used, so every such window then shares one saved layout.
            if (String.IsNullOrEmpty(this.grid_display_name))
                this.grid_display_name = this.Name;

            // The side menu opens expanded; F11 collapses it again.
            local_menu_splitter.Collapsed = false;
            // Lets the form's KeyDown see keys first even while the grid or menu has focus.
            KeyPreview = true;
            // Binding here raises InitializeLayout, so ColumnSettings, RowSettings and
            // GridHeadline must already be set before the form loads.
            GridToExcel.SetDataBinding(bs_grid_to_excel, "");
        }

        private void grid_to_excel_Shown(object sender, EventArgs e)
        {
            // Captured on Shown, after InitializeLayout and any saved layout have been applied, so
            // this holds the layout as the user first sees it.
            grid_display = ultragrid.get_displaylayout(GridToExcel);
        }

        private void grid_to_excel_KeyDown(object sender, KeyEventArgs e)
        {
            // General shortcuts run for every key before the F11 check.
            shortcuts ks = new shortcuts();
            ks.name = Name;
            ks.keys_pressed = e;
            shortcuts.run_general_shortcuts(ks);

            // F11 toggles the side menu and moves focus to whichever side stays visible.
            if (e.KeyCode == Keys.F11)
            {
                if (this.local_menu_splitter.Collapsed)
                {
                    this.local_menu_splitter.Collapsed = false;
                    this.local_menu.Focus();
                }
                else
                {
                    this.local_menu_splitter.Collapsed = true;
                    this.GridToExcel.Focus();
                }
            }
        }

        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Keys must match the item keys set in InitializeComponent exactly, including case,
            // e.g. "List_to_file" starts with a capital L.
            switch (e.Item.Key)
            {
                case "list_to_excel":

                    // The wait form is closed and disposed on both success and failure.
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    try
                    {
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                        string savePath = "";
                        // savePath is filled through the ref parameter and is only used when the
                        // export reports success.
                        if (Grid_export.excel(this.GridToExcel, ref savePath) == true)
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                            DialogResult resultOpenFile = LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo);
                            if (resultOpenFile == DialogResult.Yes)
                                Process.Start(savePath);
                        }
                        else
                            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                    }
                    finally
                    {
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }
                    break;

                case "List_to_file":

                    // For visible columns A and C, hidden column B and a row 1, x, 2, the text
                    // becomes "A;C;\r\n1;2;\r\n".
                    string strReportContent = "";
                    // Only the first band is written; header and row loops both skip hidden
                    // columns so values line up under their captions.
                    UltraGridBand oBand = this.GridToExcel.DisplayLayout.Bands[0];
                    foreach (UltraGridColumn c in oBand.Columns)
                    {
                        if (!c.Hidden)
                            strReportContent += c.Header.Caption + ";";
                    }

                    strReportContent += "\r\n";
                    // Only rows passing the current filter and not group-by rows are written.
                    // Every field, including the last on a line, ends with a semicolon.
                    foreach (UltraGridRow r in GridToExcel.Rows.GetFilteredInNonGroupByRows())
                    {
                        foreach (UltraGridCell c in r.Cells)
                        {
                            if (!c.Column.Hidden)
                                strReportContent += Convert.ToString(c.Value) + ";";
                        }
                        strReportContent += "\r\n";
                    }

                    // The dialog receives the finished text; it is disposed as soon as it closes.
                    ExportGridToFlatFile f = new Landaro.Functions.ExportGridToFlatFile(strReportContent);
                    f.ShowDialog();
                    f.Dispose();
                    break;

                case "PrintPortrait":
                case "PrintLandscape":
                    // Both print items share this path and differ only in orientation.
                    bool print_landscape = false;
                    if (e.Item.Key == "PrintLandscape")
                        print_landscape = true;

                    // Printing works from a data table built from the grid, not from the grid rows
                    // directly.
                    DataTable dtTable = grid_tools.GridToDataTable((UltraGrid)GridToExcel);

                    string languageID = "dk";
                    // The "LandaroList" report details are read in the fixed language "dk"; they
                    // supply the default copy count and are handed to the printing code.
                    ReportDetailData rd_data = ReportDetail.GetReportDetail(null, "LandaroList", null, null, null, languageID);

                    PromptPrint fPrint = new PromptPrint();
                    // These output types are not offered for a printed list.
                    fPrint.RemoveFromList = new List<RepOutputType>() { RepOutputType.CsvFile, RepOutputType.PrintPrev, RepOutputType.XmlFile };
                    fPrint.tbNumberOfCopies.Value = rd_data.NumCopies;
                    DialogResult Result_fPrint = fPrint.ShowDialog();

                    // The choice is passed on in the shared GlobalVar fields: OK copies the
                    // selected output index and copy count, Cancel stores -1 in both, and any
                    // other result falls back to output 0 and one copy.
                    if (Result_fPrint == System.Windows.Forms.DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = fPrint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)fPrint.tbNumberOfCopies.Value;
                    }
                    else if (Result_fPrint == System.Windows.Forms.DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    // Disposed only after its combo box and copy counter have been read.
                    fPrint.Dispose();


                    ReportsAllModules ReportAll = new ReportsAllModules(rd_data, false, false);
                    // dtTable was built before the dialog opened, so it holds the rows as they
                    // were when the menu item was clicked.
                    ReportAll.PrintGrid(rd_data, dtTable, print_landscape, this.GridHeadline);
                    break;
            }

            return;
        }

        private void GridToExcel_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // With a group header present, columns can only be moved inside that group.
            GridToExcel.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;

            // Only the first band is shaped; child bands keep their defaults.
            UltraGridBand band = e.Layout.Bands[0];

            // Any exception stops the set-up silently, leaving whatever steps had already been
            // applied.
            try
            {
                UltraGridGroup gGroup = null;
                if (!string.IsNullOrEmpty(this.GridHeadline))
                {
                    // One centred group header above all columns needs the group row layout.
                    band.RowLayoutStyle = RowLayoutStyle.GroupLayout;

                    gGroup = band.Groups.Add("GG_Header", GridHeadline);
                    gGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }

                for (int i = 0; i <= band.Columns.Count - 1; i++)
                {
                    if (gGroup != null)
                        band.Columns[i].RowLayoutColumnInfo.ParentGroup = gGroup;

                    // Hidden and excluded by default, so a column gets shown only if a
                    // ColumnSettings entry or the empty-settings branch turns it back on.
                    band.Columns[i].Hidden = true;
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    // Every column is first pushed to the last position, so the positions from
                    // ColumnSettings, applied below in ascending order, decide the final order.
                    band.Columns[i].Header.VisiblePosition = band.Columns.Count - 1;
                    GridFilter.set_default(band.Columns[i]);
                }

                if (ColumnSettings.Count > 0)
                {
                    // Sorting by Position matters because setting VisiblePosition shifts the other
                    // columns; applying low positions first leaves each column where its setting
                    // puts it. Columns without a setting stay hidden and out of the column
                    // chooser.
                    foreach (GridColumnSettings q in this.ColumnSettings.OrderBy(ob => ob.Position).ToList())
                    {
                        // Settings whose Key names no column of the band are ignored.
                        if (band.Columns.Exists(q.Key))
                        {
                            band.Columns[q.Key].Header.Caption = q.HeaderCaption;
                            band.Columns[q.Key].Hidden = q.Hidden;
                            band.Columns[q.Key].ExcludeFromColumnChooser = q.ExcludeFromColumnChooser;
                            band.Columns[q.Key].Width = q.Width;
                            band.Columns[q.Key].Header.VisiblePosition = q.Position;

                            band.Columns[q.Key].CellAppearance.TextHAlign = q.HAlign;
                            if (!string.IsNullOrEmpty(q.Format))
                                band.Columns[q.Key].Format = q.Format;

                            if (!string.IsNullOrEmpty(q.MaskInput))
                                band.Columns[q.Key].MaskInput = q.MaskInput;

                            if (!string.IsNullOrEmpty(q.StyleResourceName))
                                band.Columns[q.Key].CellAppearance.StyleResourceName = q.StyleResourceName;

                            // A decimal type overrides any Format from the same setting, e.g.
                            // 1234567.5 shows as 1,234,567.50 with the separators from
                            // NumberFormat.
                            if (q.DataType == typeof(decimal))
                            {
                                band.Columns[q.Key].Format = "###,###,###,##0.00";
                                band.Columns[q.Key].FormatInfo = Utilities.tools.NumberFormat();
                            }
                        }
                    }
                }
                else
                {
                    // With no settings, every column is made visible and selectable in the column
                    // chooser, with the position and filter defaults applied once more.
                    for (int i = 0; i <= band.Columns.Count - 1; i++)
                    {
                        band.Columns[i].Hidden = false;
                        band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        band.Columns[i].Header.VisiblePosition = band.Columns.Count - 1;
                        GridFilter.set_default(band.Columns[i]);
                    }

                }

                // Clears any filter cell appearance so the filter row falls back to its defaults.
                band.Override.FilterCellAppearance.Reset();

                for (int i = 0; i <= band.Columns.Count - 1; i++)
                {
                    // For example "Price_0040DKK0041" becomes "Price 0040DKK0041" and then "Price
                    // (DKK)"; a caption that contains these digit runs as a real number is changed
                    // the same way.
                    String headString = band.Columns[i].Header.Caption;
                    // Underscores become spaces and the digit sequences shown become the
                    // punctuation shown, for every caption including those from ColumnSettings.
                    headString = headString.Replace("_", " ");

                    headString = headString.Replace("0040", "(");
                    headString = headString.Replace("0041", ")");
                    headString = headString.Replace("0047", "/");
                    band.Columns[i].Header.Caption = headString;
                }

                // Applied before the default snapshot below, so these settings are part of
                // df_grid_display.
                ultragrid.set_grid_override_settings(GridToExcel,
                    show_rownumbers: true, 
                    show_group_by_box: true,
                    show_row_select_box: false,
                    show_filter_edit: true,
                    border_style: 0, 
                    auto_fit_option: AutoFitStyle.ResizeAllColumns,
                    cell_click_option: CellClickAction.RowSelect,
                    select_option: SelectType.Extended,
                    row_selector_style: RowSelectorNumberStyle.RowIndex,
                    colorNumberStyle: GridNumberColorStyle.None
                    );

                // Taken before the saved layout is loaded, so df_grid_display keeps the defaults
                // built here for the column chooser to fall back to.
                df_grid_display = ultragrid.get_displaylayout(GridToExcel);
                // Loads the layout saved under grid_display_name; it can change captions, widths,
                // order and visibility set above.
                ultragrid.sel_displaylayout(GridToExcel, this.grid_display_name);
                // Set again because the saved layout just loaded may carry its own column-moving
                // setting.
                GridToExcel.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;

                // Reapplied after the saved layout, which can replace the group header text.
                if (gGroup != null)
                    gGroup.Header.Caption = GridHeadline;
            }
            catch (Exception)
            {
                // Errors end layout set-up without a message; the grid is still shown.
                return;
            }
        }

        private void GridToExcel_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // The first rule whose cell matches and that has a style wins. Values are compared
                // as strings, so a null cell matches an empty CellValue.
                foreach (GridRowSettings q in this.RowSettings)
                {
                    // Rules naming a column that the row lacks are skipped.
                    if (e.Row.Cells.Exists(q.Key))
                    {
                        String cell_val = Convert.ToString(e.Row.Cells[q.Key].Value);
                        if (cell_val == q.CellValue)
                        {
                            if (!string.IsNullOrEmpty(q.StyleResourceName))
                            {
                                // Earlier cell appearance is cleared so the row style is not
                                // overridden per cell.
                                e.Row.CellAppearance.Reset();
                                e.Row.CellAppearance.StyleResourceName = q.StyleResourceName;
                                // Both the row and its cells get the style, after the earlier cell
                                // appearance was cleared.
                                e.Row.Appearance.StyleResourceName = q.StyleResourceName;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void GridToExcel_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Hands the chooser the layout as shown, the layout name and the built defaults; all
            // chooser behaviour is in GridColumnChooser.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridToExcel, grid_display_name, e, df_grid_display);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer set-up: the menu item keys defined here are the ones local_menu_ItemClick
        /// switches on, and the grid and form events are wired to this class's handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(grid_to_excel));
            this.GridToExcel = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_to_excel_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.GridToExcel)).BeginInit();
            this.grid_to_excel_Fill_Panel.ClientArea.SuspendLayout();
            this.grid_to_excel_Fill_Panel.SuspendLayout();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // GridToExcel
            // 
            this.GridToExcel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridToExcel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridToExcel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridToExcel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridToExcel.DisplayLayout.GroupByBox.Hidden = true;
            this.GridToExcel.DisplayLayout.MaxColScrollRegions = 1;
            this.GridToExcel.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridToExcel.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridToExcel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridToExcel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridToExcel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.GridToExcel.DisplayLayout.Override.CellPadding = 0;
            this.GridToExcel.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridToExcel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridToExcel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridToExcel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridToExcel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.GridToExcel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridToExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridToExcel.Location = new System.Drawing.Point(0, 0);
            this.GridToExcel.Name = "GridToExcel";
            this.GridToExcel.Size = new System.Drawing.Size(990, 700);
            this.GridToExcel.TabIndex = 0;
            this.GridToExcel.Text = "ultraGrid1";
            this.GridToExcel.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridToExcel_InitializeLayout);
            this.GridToExcel.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridToExcel_InitializeRow);
            this.GridToExcel.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridToExcel_BeforeColumnChooserDisplayed);
            // 
            // grid_to_excel_Fill_Panel
            // 
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.GridToExcel);
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.grid_to_excel_Fill_Panel.ClientArea.Controls.Add(this.local_menu_pnl);
            this.grid_to_excel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid_to_excel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_to_excel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.grid_to_excel_Fill_Panel.Name = "grid_to_excel_Fill_Panel";
            this.grid_to_excel_Fill_Panel.Size = new System.Drawing.Size(1200, 700);
            this.grid_to_excel_Fill_Panel.TabIndex = 0;
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(990, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 700);
            this.local_menu_splitter.TabIndex = 32;
            // 
            // local_menu_pnl
            // 
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(1000, 0);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(200, 700);
            this.local_menu_pnl.TabIndex = 31;
            // 
            // local_menu
            // 
            this.local_menu.CausesValidation = false;
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem1.Key = "list_to_excel";
            ultraExplorerBarItem1.Text = "Liste til Excel";
            ultraExplorerBarItem2.Key = "List_to_file";
            ultraExplorerBarItem2.Text = "Liste til flad fil";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.Text = "Eksport data";
            ultraExplorerBarItem3.Key = "PrintLandscape";
            ultraExplorerBarItem3.Text = "Liggende";
            ultraExplorerBarItem4.Key = "PrintPortrait";
            ultraExplorerBarItem4.Text = "Stående";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3,
            ultraExplorerBarItem4});
            ultraExplorerBarGroup2.Text = "Print";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(200, 700);
            this.local_menu.StyleLibraryName = "ExploreSubMenu";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.VisualStudio2005Toolbox;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // 
            // grid_to_excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.grid_to_excel_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "grid_to_excel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Liste til Excel";
            this.Load += new System.EventHandler(this.grid_to_excel_Load);
            this.Shown += new System.EventHandler(this.grid_to_excel_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_to_excel_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridToExcel)).EndInit();
            this.grid_to_excel_Fill_Panel.ClientArea.ResumeLayout(false);
            this.grid_to_excel_Fill_Panel.ResumeLayout(false);
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
