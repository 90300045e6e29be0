/*
 * Lets the user tick task statuses and, when the dimension module is licensed, company dimensions
 * in two grids, then hands the chosen ids back through the public lists ListSelStatus and
 * ListSelDim. Load binds the status grid to a table built from an enum and the dimension grid to a
 * query result. Each grid's InitializeLayout hides the bound columns and adds an unbound bool
 * column "MakeThis", which is the only place a row's selection is held. Double-clicks and clicks
 * on a check box go through Select_row, which flips that value, recolours the row and calls
 * Enabled_bu_run to decide whether Run may be pressed. buRun_Click reads the ticked rows into the
 * id lists and sets DialogResult to OK.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Windows.Forms;

namespace Landaro.Function
{
    public partial class WorkOrder_realized : Form
    {
        /// <summary>
        /// Filled only when LicenseUtils.ModDim is true; otherwise it stays null and the dimension
        /// grid is never bound.
        /// </summary>
        private List<Dimensioner> Dimensions;

        /// <summary>
        /// buRun_Click only appends to this list, taking the Id of each ticked status row.
        /// </summary>
        public List<int> ListSelStatus = new List<int>();
        /// <summary>
        /// buRun_Click only appends to this list, taking the Id of each ticked dimension row.
        /// </summary>
        public List<int> ListSelDim = new List<int>();

        /// <summary>
        /// Only its runtime type is used, and EnumToDataTable turns that type into the rows of the
        /// status grid.
        /// </summary>
        private OpgaveStatusTypes StatusTypes = new OpgaveStatusTypes();
        private List<EnumValueClass> OutputType = new List<EnumValueClass>();

        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Used in Load to query the Dimensioner table over the global connection string.
        /// </summary>
        System.Data.Linq.DataContext DC_Dim = new System.Data.Linq.DataContext(Landaro.Utilities.GlobalVar.ConnectionString);

        public DateTime Date_Start = new DateTime();
        public DateTime Date_End = new DateTime();
        System.Data.DataTable dt_references = new System.Data.DataTable();
        System.Data.DataTable dt_employees = new System.Data.DataTable();




        /// <summary>
        /// Builds the controls, then copies the application path into the menu cache and sets the
        /// language prefix to "GB".
        /// </summary>
        public WorkOrder_realized()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void WorkOrder_realized_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused child
            // control, so the shared shortcuts still run while a grid has focus.
            KeyPreview = true;


            OutputType = SystemEnumsData.SortOutputType();
            CbOutput.DataSource = OutputType;
            CbOutput.DisplayMember = "Description";
            CbOutput.ValueMember = "ID";
            // Index 1 picks the second entry of the sorted output list as the default.
            CbOutput.SelectedIndex = 1;

            try
            {
                // The status layout later expects this table to have "Name" and "Id" columns.
                System.Data.DataTable Statuses = SystemEnums.EnumToDataTable(StatusTypes.GetType());

                // Clearing DataSource first drops any earlier binding before the table is
                // attached, so the grid builds its layout and rows for the new source.
                GridDataStatus.DataSource = null;
                GridDataStatus.DataSource = Statuses;
                if (LicenseUtils.ModDim)
                {
                    // Keeps only dimensions of the active company, ordered by Value; ToList runs
                    // the query at once, so the grid binds to an in-memory list.
                    Dimensions = DC_Dim.GetTable<Dimensioner>().Where(dim => dim.Company == GlobalVar.ActiveId).
                        Select(wo_dimention => wo_dimention).OrderBy(ob => ob.Value).ToList();

                    GridDataDim.DataSource = null;
                    GridDataDim.DataSource = Dimensions;

                    // With the module off the dimension grid is disabled, and Enabled_bu_run then
                    // treats the dimension condition as met.
                    GbDim.Enabled = true;
                }
                else
                    GbDim.Enabled = false;



            }
            catch (Exception)
            {
                // Any error during loading is swallowed, so the form still opens with whatever was
                // bound before the failure.
                return;
            }
        }

        private void WorkOrder_realized_KeyDown(object sender, KeyEventArgs e)
        {
            // Hands the form name and the pressed keys to the shared shortcut handler.
            shortcuts ss = new shortcuts();
            ss.name = this.Name;
            ss.keys_pressed = e;
            shortcuts.run_general_shortcuts(ss);
        }

        private void WorkOrder_realized_Shown(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Hides every bound column and keeps it out of the column chooser, then shows only
        /// "MakeThis" at visible position 1 and "Name" (captioned Status) at position 2, using i as
        /// the running position counter.
        /// </summary>
        private void GridDataStatus_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = GridDataStatus.DisplayLayout.Bands[0];

            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
                band.Columns[col].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            }

            i += 1;

            // The existence check keeps a repeated layout pass from adding the unbound column a
            // second time.
            if (!band.Columns.Exists("MakeThis"))
                band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            // With the cell disabled the user cannot edit the check box directly; ticking happens
            // only through the MouseUp and DoubleClickRow handlers calling Select_row.
            band.Columns["MakeThis"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            // Typed bool so the cell shows a check box; its value stays null until Select_row or a
            // mark-all button sets it.
            band.Columns["MakeThis"].DataType = typeof(bool);
            band.Columns["MakeThis"].MinWidth = 50;
            band.Columns["MakeThis"].Width = 50;
            band.Columns["MakeThis"].MaxWidth = 50;
            band.Columns["MakeThis"].Header.VisiblePosition = i;
            band.Columns["MakeThis"].Hidden = false;

            band.Columns["MakeThis"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;




            i += 1;
            band.Columns["Name"].Header.Caption = "Status";
            band.Columns["Name"].MinWidth = 50;
            band.Columns["Name"].Width = 50;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;






            // Row selectors are switched off again after the shared helper so they stay hidden
            // whatever that helper applies.
            ultragrid.set_grid_override_settings(GridDataStatus, fixedheaders: true, grouppBox: true,
                reOrdering: true, ShowImage: false, autofit: AutoFitStyle.ResizeAllColumns);

            GridDataStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        }



        /// <summary>
        /// Toggles the double-clicked row, but only when the grid has an active row whose Index is
        /// not -1.
        /// </summary>
        private void GridDataStatus_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (GridDataStatus.ActiveRow != null && GridDataStatus.ActiveRow.Index != -1)
            {
                Select_row(e.Row);
                GridDataStatus.Refresh();
            }
        }

        /// <summary>
        /// When a row still carries the green "ticked" style but its MakeThis value is false, the
        /// cell colours are reset and the row is restyled yellow.
        /// </summary>
        private void GridDataStatus_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && (bool)e.Row.Cells["MakeThis"].Value == false)
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();

                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                e.Row.Refresh();
            }
        }

        /// <summary>
        /// Acts only when the last element under the pointer is a check indicator inside a cell,
        /// and then toggles the grid's active row.
        /// </summary>
        private void GridDataStatus_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridDataStatus.ActiveRow != null && GridDataStatus.ActiveRow.Index != -1)
            {
                UltraGrid _thisGrid = (UltraGrid)sender;

                Infragistics.Win.UIElement element = _thisGrid.DisplayLayout.UIElement.LastElementEntered;
                if (element is Infragistics.Win.CheckIndicatorUIElement)
                {
                    // Get the grid cell
                    var cell = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
                    if (cell != null)
                    {
                        Select_row(GridDataStatus.ActiveRow);
                        GridDataStatus.Refresh();
                    }
                }
            }
        }


        /// <summary>
        /// Same scheme as the status grid's layout, but the visible data column is "Value",
        /// captioned Dimension.
        /// </summary>
        private void GridDataDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = GridDataDim.DisplayLayout.Bands[0];

            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
                band.Columns[col].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            }

            i += 1;

            if (!band.Columns.Exists("MakeThis"))
                band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            band.Columns["MakeThis"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["MakeThis"].DataType = typeof(bool);
            band.Columns["MakeThis"].MinWidth = 50;
            band.Columns["MakeThis"].Width = 50;
            band.Columns["MakeThis"].MaxWidth = 50;
            band.Columns["MakeThis"].Header.VisiblePosition = i;
            band.Columns["MakeThis"].Hidden = false;

            band.Columns["MakeThis"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;




            i += 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].MinWidth = 50;
            band.Columns["Value"].Width = 50;
            band.Columns["Value"].Header.VisiblePosition = i;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;






            ultragrid.set_grid_override_settings(GridDataDim, fixedheaders: true, grouppBox: true,
                reOrdering: true, ShowImage: false, autofit: AutoFitStyle.ResizeAllColumns);

            GridDataDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        }


        /// <summary>
        /// Toggles the double-clicked dimension row under the same active-row guard as the status
        /// grid.
        /// </summary>
        private void GridDataDim_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (GridDataDim.ActiveRow != null && GridDataDim.ActiveRow.Index != -1)
            {
                Select_row(e.Row);
                GridDataDim.Refresh();
            }
        }

        /// <summary>
        /// Same green-to-yellow restyling as in the status grid for rows whose MakeThis is false.
        /// </summary>
        private void GridDataDim_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && (bool)e.Row.Cells["MakeThis"].Value == false)
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();

                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                e.Row.Refresh();
            }
        }

        /// <summary>
        /// Toggles the active dimension row when the pointer was last over a check indicator inside
        /// a cell.
        /// </summary>
        private void GridDataDim_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridDataDim.ActiveRow != null && GridDataDim.ActiveRow.Index != -1)
            {
                UltraGrid _thisGrid = (UltraGrid)sender;

                Infragistics.Win.UIElement element = _thisGrid.DisplayLayout.UIElement.LastElementEntered;
                if (element is Infragistics.Win.CheckIndicatorUIElement)
                {
                    // Get the grid cell
                    var cell = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
                    if (cell != null)
                    {
                        Select_row(GridDataDim.ActiveRow);
                        GridDataDim.Refresh();
                    }
                }
            }
        }


        /// <summary>
        /// Flips MakeThis: a false or null value becomes true with the row styled green, and true
        /// becomes false with the style cleared and the cell set to black on white. It always
        /// returns true. Bulk loops pass false for btn_Enabled_state so the Run button is
        /// recomputed once, after the loop.
        /// </summary>
        private bool Select_row(UltraGridRow _thisRow, bool btn_Enabled_state = true)
        {
            bool approved = true;

            // The unbound column is typed bool in InitializeLayout, but its value stays null until
            // first set, so a null value is treated as false.
            if (Convert.ToBoolean(_thisRow.Cells["MakeThis"].Value) == false)
            {
                _thisRow.Cells["MakeThis"].Value = true;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();

                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();

                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = System.Drawing.Color.White;

                // An empty style name removes the row style set when the row was ticked.
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }

            if (btn_Enabled_state)
                Enabled_bu_run();

            return approved;
        }


        /// <summary>
        /// Disables Run and then enables it only when at least one status row is ticked and the
        /// dimension condition holds; the do/while body runs exactly once because of the break at
        /// its end. Example: module on, five dimensions, "without dimension" unticked, one status
        /// ticked, no dimension ticked gives state true and state2 false, so Run stays disabled.
        /// </summary>
        private void Enabled_bu_run()
        {
            BtnRun.Enabled = false;



            do
            {

                bool state = false;

                // GetAllNonGroupByRows also counts rows hidden by a filter, whereas buRun_Click
                // reads only filtered-in rows.
                foreach (UltraGridRow row in GridDataStatus.Rows.GetAllNonGroupByRows())
                {
                    if (row.IsDataRow && Convert.ToBoolean(row.Cells["MakeThis"].Value))
                    {
                        state = true;
                        break;
                    }
                }

                bool state2 = false;

                // The dimension condition counts as met when the module is off, when the dimension
                // grid has no rows, or when "without dimension" is ticked.
                if (LicenseUtils.ModDim && GridDataDim.Rows.Count != 0)
                {
                    if (CbWithNullDim.Checked)
                        state2 = true;
                    else
                        foreach (UltraGridRow row in GridDataDim.Rows.GetAllNonGroupByRows())
                        {
                            if (row.IsDataRow && Convert.ToBoolean(row.Cells["MakeThis"].Value))
                            {
                                state2 = true;
                                break;
                            }
                        }
                }
                else
                    state2 = true;

                if (state && state2)
                    BtnRun.Enabled = true;

                break;
            } while (true);
        }



        /// <summary>
        /// Each visible row is first set to false so that the flip in Select_row leaves it ticked,
        /// whatever its earlier state; focus then returns to the filter row.
        /// </summary>
        private void BtnMarkAllStatus_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in GridDataStatus.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = false;
                Select_row(row, btn_Enabled_state: false);
            }
            Enabled_bu_run();

            GridDataStatus.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Each visible row is first set to true so that the flip in Select_row leaves it unticked.
        /// </summary>
        private void BtnUnmarkAllStatus_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in GridDataStatus.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = true;
                Select_row(row, btn_Enabled_state: false);
            }
            Enabled_bu_run();

            GridDataStatus.Rows.FilterRow.Activate();
        }



        /// <summary>
        /// Ticks every filtered-in dimension row, using the same set-then-flip approach as for
        /// statuses.
        /// </summary>
        private void BtnMarkAllDim_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in GridDataDim.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = false;
                Select_row(row, btn_Enabled_state: false);
            }
            Enabled_bu_run();

            GridDataDim.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Unticks every filtered-in dimension row, using the same set-then-flip approach.
        /// </summary>
        private void BtnUnmarkAllDim_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in GridDataDim.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = true;
                Select_row(row, btn_Enabled_state: false);
            }
            Enabled_bu_run();

            GridDataDim.Rows.FilterRow.Activate();
        }


        /// <summary>
        /// Only filtered-in rows are read. A null MakeThis turns into an empty string that
        /// bool.TryParse rejects, so the row is skipped; an Id that fails to parse is added as 0.
        /// </summary>
        private void buRun_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in GridDataStatus.Rows.GetFilteredInNonGroupByRows())
            {
                object MakeThis_value = row.Cells["MakeThis"].Value;
                bool open;
                bool.TryParse(Convert.ToString(MakeThis_value), out open);
                if (open)
                {
                    object id_value = row.Cells["Id"].Value;
                    int id;
                    int.TryParse(Convert.ToString(id_value), out id);
                    ListSelStatus.Add(id);
                }
            }
            // Dimension ids are gathered the same way, from the "Id" field of the bound
            // Dimensioner rows.
            foreach (UltraGridRow row in GridDataDim.Rows.GetFilteredInNonGroupByRows())
            {
                object MakeThis_value = row.Cells["MakeThis"].Value;
                bool open;
                bool.TryParse(Convert.ToString(MakeThis_value), out open);
                if (open)
                {
                    object id_value = row.Cells["Id"].Value;
                    int id;
                    int.TryParse(Convert.ToString(id_value), out id);
                    ListSelDim.Add(id);
                }
            }

            // When the form was opened with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;      
        }




        /// <summary>
        /// Ticking "without dimension" can meet the dimension condition on its own, so the Run
        /// button is recomputed.
        /// </summary>
        private void CbWithNullDim_CheckedChanged(object sender, EventArgs e)
        {
            Enabled_bu_run();
        }


    }
}
