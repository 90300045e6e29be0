/*
 * Lets the user pick stock locations from a grid of every inventory location and hands the picked
 * ids back to the caller. Load fetches the locations and binds them to the grid, and the layout
 * handler adds an unbound tick column named MakeThis. Double-clicks, clicks on a tick box and the
 * mark/unmark-all buttons all go through Select_row, which flips the tick and recolours the row.
 * On OK, whether from the button, F6 or Return, the ticked ids are collected into
 * int_list_location_ids before the dialog closes with OK; the caller reads that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using SplashScreen;

using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;

using GlobalCacheAll;

namespace Landaro.Vare
{
    public partial class InvenGetStockLocation_promt : Form
        {
        private DataTable _dt_product = new DataTable();
        private DataTable _dt_locations = new DataTable();

        /// <summary>
        /// Refilled from scratch on each OK, so it holds only the ids ticked at close time; it
        /// stays empty after Cancel unless it was filled earlier.
        /// </summary>
        public List<int> int_list_location_ids = new List<int>();

        public InvenGetStockLocation_promt()
            {
            InitializeComponent();

            // Runs on every construction and writes shared global caches, so any other code
            // reading LanguagePriFix sees the prefix set here.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            }

        #region FORM

        private void InvenGetStockLocation_promt_Load(object sender, EventArgs e)
            {
            // KeyPreview lets the form's KeyDown see F6, F7 and Return even while the grid has
            // focus.
            KeyPreview = true;

            GetData();
            }

        private void InvenGetStockLocation_promt_KeyDown(object sender, KeyEventArgs e)
            {
            // Return confirms just like F6, so pressing Enter inside the grid closes the dialog
            // with the current ticks.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                close_form_ok();
                }
            else if (e.KeyCode == Keys.F7)
                {
                DialogResult = DialogResult.Cancel;
                Close();
                }
            }

        private void InvenGetStockLocation_promt_Shown(object sender, EventArgs e)
            {
            }

        #endregion

        #region DATA

        private void GetData()
            {
            KeyPreview = true;

            // The connection is disposed after the fetch, but the table stays bound to the grid
            // for the life of the form.
            using (db_conn conn = new db_conn())
                {
                _dt_locations = db_inven_locations_func.get_all_inven_locations(conn.da);
                Grid_location.SetDataBinding(_dt_locations, "");
                }
            }

        private void fill_list_location_ids()
            {
            int_list_location_ids.Clear();

            // Only rows the filter row lets through are read, so a ticked row hidden by a filter
            // is left out of the result.
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
                {
                object valInUse = _thisRow.Cells["MakeThis"].Value;
                bool result;
                // A null or non-boolean tick becomes an empty or foreign string, fails to parse,
                // and counts as unticked.
                bool.TryParse(Convert.ToString(valInUse), out result);
                if (result)
                    {
                    object valProdInGridId = _thisRow.Cells["Id"].Value;
                    Int32 prodInGridId = 0;
                    // An Id that fails to parse still adds 0 to the list, because TryParse leaves
                    // the value at 0 on failure.
                    Int32.TryParse(Convert.ToString(valProdInGridId), out prodInGridId);
                    int_list_location_ids.Add(prodInGridId);
                    }
                }
            }

        #endregion


        private void Grid_location_InitializeLayout(object sender, InitializeLayoutEventArgs e)
            {
            Int32 thisVisblePosition = 0;

            UltraGridBand band = Grid_location.DisplayLayout.Bands[0];
            // Every bound column is first hidden and excluded from the column chooser, so only the
            // columns set up below are shown.
            for (Int32 i = 0; i <= band.Columns.Count - 1; i++)
                {
                band.Columns[i].Hidden = true;
                GridFilter.set_grid_column_ordinary_filter(band.Columns[i]);
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }

            #region Kolonnerne

            // ------------------------
            //   MakeThis
            // ------------------------
            thisVisblePosition++;
            // MakeThis is not in the fetched table, so it is added as an unbound column; the
            // Exists check stops a duplicate when the layout is initialised again.
            if (!band.Columns.Exists("MakeThis")) band.Columns.Add("MakeThis");
            band.Columns["MakeThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            band.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThis"].Header.Caption = "#";
            band.Columns["MakeThis"].CellActivation = Activation.AllowEdit;
            band.Columns["MakeThis"].DataType = System.Type.GetType("System.Boolean");
            band.Columns["MakeThis"].MinWidth = 50;
            band.Columns["MakeThis"].Width = 50;
            band.Columns["MakeThis"].MaxWidth = 50;
            // The counter is incremented before use, so MakeThis takes visible position 1 and
            // LocationName position 2.
            band.Columns["MakeThis"].Header.VisiblePosition = thisVisblePosition;
            band.Columns["MakeThis"].Hidden = false;
            band.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Center;

            // ------------------------
            //   LocationName
            // ------------------------
            thisVisblePosition++;
            band.Columns["LocationName"].Header.Caption = "Lokation";
            band.Columns["LocationName"].Width = 250;
            band.Columns["LocationName"].Header.VisiblePosition = thisVisblePosition;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion

            ultragrid.set_grid_override_settings(Grid_location, true, true, true, false, null, null);
            }

        private void Grid_location_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
            {
            UltraGridRow _thisRow = Grid_location.ActiveRow;
            if (_thisRow is null) return;
            // An index of -1 marks a row that is not a data row, such as the filter row, so
            // nothing is toggled there.
            if (_thisRow.Index == -1) return;

            Select_row(e.Row);

            Grid_location.Refresh();
            }

        private void Grid_location_InitializeRow(object sender, InitializeRowEventArgs e)
            {
            // When a row's tick becomes false while it still carries the green style, the row
            // turns yellow instead of losing its colour.
            if(e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green")
                {
                if ((bool)e.Row.Cells["MakeThis"].Value == false)
                    {
                    (e.Row.Cells["MakeThis"].Appearance).ResetBackColor();
                    (e.Row.Cells["MakeThis"].Appearance).ResetForeColor();
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();
                    }
                }
            }

        private void Grid_location_MouseUp(object sender, MouseEventArgs e)
            {
            UltraGridRow _thisRow = Grid_location.ActiveRow;
            if (_thisRow is null) return;
            if (_thisRow.Index == -1) return;

            UltraGrid grid = (UltraGrid)sender;
            UIElement ele = grid.DisplayLayout.UIElement.LastElementEntered;
            // Only a release over a check-box indicator that belongs to a cell toggles the row;
            // clicks elsewhere do nothing.
            if (ele is CheckIndicatorUIElement)
                {
                UltraGridCell cell = ele.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                if (cell is null) return;
                Select_row(Grid_location.ActiveRow);
                Grid_location.Refresh();
                }
            }

        /// <summary>
        /// Toggles the tick on one row and sets the row style to match: green when ticked, no style
        /// and a black-on-white cell when not. An empty tick cell counts as unticked.
        /// </summary>
        private bool Select_row(UltraGridRow _thisRow)
            {
            // Never changed, so the method returns true in every case.
            bool result = true;

            // Example: a cell holding true is ticked and goes to false; a cell holding false or
            // null goes to true with the green style.
            if (!(_thisRow.Cells["MakeThis"].Value is bool ticked && ticked))
                {
                _thisRow.Cells["MakeThis"].Value = true;
                (_thisRow.Cells["MakeThis"].Appearance).ResetBackColor();
                (_thisRow.Cells["MakeThis"].Appearance).ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                }
            else
                {
                _thisRow.Cells["MakeThis"].Value = false;
                (_thisRow.Cells["MakeThis"].Appearance).ResetBackColor();
                (_thisRow.Cells["MakeThis"].Appearance).ResetForeColor();
                (_thisRow.Cells["MakeThis"].Appearance).StyleResourceName = null;
                (_thisRow.Cells["MakeThis"].Appearance).ForeColor = Color.Black;
                (_thisRow.Cells["MakeThis"].Appearance).BackColor = Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                }

            _thisRow.Refresh();
            return result;
            }

        private void buMarkAllFrom_Click(object sender, EventArgs e)
            {
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
                {
                // The tick is forced to false first so that the toggle in Select_row always ends
                // on ticked and green, whatever the row held before.
                _thisRow.Cells["MakeThis"].Value = false;
                Select_row(_thisRow);
                }
            // Moves focus back to the filter row so the user can type the next filter straight
            // away.
            Grid_location.Rows.FilterRow.Activate();
            }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
            {
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
                {
                // Forcing true first makes the toggle always end on unticked, so every filtered-in
                // row is cleared.
                _thisRow.Cells["MakeThis"].Value = true;
                Select_row(_thisRow);
                }
            Grid_location.Rows.FilterRow.Activate();
            }

        private void buOk_Click(object sender, EventArgs e)
            {
            close_form_ok();
            }

        private void close_form_ok()
            {
            // The id list must be built before the dialog result is set, because the caller reads
            // it after the form closes.
            fill_list_location_ids();
            fill_lists();
            DialogResult = DialogResult.OK;
            Close();
            }

        private void buCancel_Click(object sender, EventArgs e)
            {
            DialogResult = DialogResult.Cancel;
            Close();
            }


        }
    }
