/*
 * Shows the rows of dt_grid_to_excel in a grid and exports what the grid shows, either to Excel or
 * as semicolon-separated text. The table is put into a DataSet and bound through a BindingSource
 * on Load, so the grid reflects whatever the table holds. A right-hand menu starts collapsed and
 * is opened with F11. Choosing one of its items collapses it again, then runs either the Excel
 * export (with a wait form) or the flat-text build, which passes its result to the
 * ExportGridToFlatFile dialog.
 */
using System;
using System.Windows.Forms;

using Landaro.Utilities;
using MenuToolLib;
using GlobalCacheAll;
using SplashScreen;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Functions
{
    public partial class grid_to_excel : Form
    {
        /// <summary>
        /// A new wait form is created for each Excel export and is closed and disposed in the
        /// finally block, so this field only ever refers to the latest one.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Load adds this table to ds_grid_to_excel, and DataSet.Tables.Add throws if the table
        /// already belongs to another DataSet.
        /// </summary>
        public System.Data.DataTable dt_grid_to_excel = new System.Data.DataTable();
        System.Windows.Forms.BindingSource bs_grid_to_excel = new System.Windows.Forms.BindingSource();
        System.Data.DataSet ds_grid_to_excel = new System.Data.DataSet();

        #region Form stuff
        public grid_to_excel()
        {
            InitializeComponent();
            // These set shared cache values before CreateTab builds the toolbar tab for this
            // form's Name.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
        }
        private void grid_to_excel_Load(object sender, EventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            // KeyPreview lets the form's KeyDown see keys before the focused grid or menu does,
            // which the F11 toggle relies on.
            this.KeyPreview = true;
            this.ds_grid_to_excel.Tables.Add(this.dt_grid_to_excel);
            bs_grid_to_excel.DataSource = this.ds_grid_to_excel;
            // The binding source is pointed at the DataSet with the table's name as DataMember, so
            // the grid, bound with an empty member, shows that table.
            bs_grid_to_excel.DataMember = this.dt_grid_to_excel.TableName;
            this.gridgrid_to_excel.SetDataBinding(bs_grid_to_excel, "");
        }
        private void grid_to_excel_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts shortcut_args = new shortcuts();
            shortcut_args.name = this.Name;
            shortcut_args.keys_pressed = e;
            // The general shortcuts run for every key press before the F11 check below.
            shortcuts.run_general_shortcuts(shortcut_args);

            // F11 opens or closes the menu and moves focus to whichever pane stays in view.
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
                    this.gridgrid_to_excel.Focus();
                }
            }

        }
        #endregion

        #region Toolbar stuff
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "exitform": this.Close(); break;
                default: break;
            }
        }
        #endregion
        private void gridgrid_to_excel_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            // These override the designer's EditAndSelectText, so a click selects a single whole
            // row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(this.gridgrid_to_excel, true, true, true, true,
                                                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, null);
        }
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // The menu collapses on every item click, before the chosen action runs.
            this.local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "list_to_excel":
                    #region excel
                    this._runWaitForm = new CWaitFormSmall();
                    this._runWaitForm.Show();
                    this._runWaitForm.Apptext(Application.ProductName,"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,100);
                    _runWaitForm.settext1("Eksporter til Excel", 5);

                    #region Export til excel ...... Grid_export
                    // Grid_export.excel fills file_name through ref, and the file is opened only
                    // when the export succeeds and the user answers Yes.
                    string file_name = "";
                    try
                    {
                        if (Landaro.Utilities.Grid_export.excel(this.gridgrid_to_excel, ref file_name))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(file_name);
                        }
                        else
                            _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);
                    }
                    finally
                    {
                        // The finally block closes and disposes the wait form even if the export
                        // throws.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                    }
                    #endregion 

                    #endregion
                    break;

                case "List_to_file":
                    #region fil

                    // This builds a header line of visible column keys from band 0, then one line
                    // per row. Every value is followed by ';', including the last, and every line
                    // ends with CRLF. For example, visible columns A and B with one row holding 1
                    // and x give "A;B;\r\n1;x;\r\n". Values are written as Convert.ToString
                    // returns them, with no quoting.
                    string all_columns = string.Empty;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in this.gridgrid_to_excel.DisplayLayout.Bands[0].Columns)
                    {// Lav en liste med alle columns i gridded
                        if (!ugc.Hidden)
                            all_columns += ugc.Key.ToString() + ";";
                    }
                    all_columns += "\r\n";
                    // Only rows that pass the grid's filter are visited, and group-by rows are
                    // skipped.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugr in this.gridgrid_to_excel.Rows.GetFilteredInNonGroupByRows())
                    {// for hver række i detaildelen i gridded
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in ugr.Cells)
                        { //for hver celle i rækken
                            if (!cell.Column.Hidden) // if the column is not hidden
                                all_columns += Convert.ToString(cell.Value) + ";"; // gem value
                        }
                        all_columns += "\r\n";
                    }

                    Landaro.Functions.ExportGridToFlatFile eg = new ExportGridToFlatFile(all_columns);
                    DialogResult res = eg.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    eg.Dispose();


                    #endregion
                    break;
            }
        }
    }
}
