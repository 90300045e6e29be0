/*
 * A modal picker that lists creditors in a grid, lets the user tick them and, when with_period is
 * set, choose a month-aligned period of at most twelve months. Load sets up or hides the date
 * editors and binds the grid, which fires InitializeLayout to show only the tick column and a few
 * display columns and then apply a saved layout keyed by form name plus the constructor's _from
 * string. OK (button, F6 or Return) runs collect_data, which fills selected_list and
 * from_date/to_date for the caller to read after the dialog closes; Cancel (button or F7) closes
 * without collecting.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Linq.SqlClient;

using Landaro.DAL;
using Landaro.Utilities;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Functions {
    public partial class prompt_select_creditor : Form {
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Creditor rows bound to the grid; replaced each time lv_creditor_content runs.
        /// </summary>
        DataTable dt_creditors = new DataTable();
        /// <summary>
        /// Rebuilt by collect_data, so it stays empty when the dialog is cancelled.
        /// </summary>
        public List<String> selected_list = new List<String>();
        public DataTable dt_selected = new DataTable();
        /// <summary>
        /// Stays at DateTime.MinValue until collect_data copies the editor value.
        /// </summary>
        public DateTime from_date = new DateTime();
        public DateTime to_date = new DateTime();
        /// <summary>
        /// Read in Load, so it must be set before the form is shown.
        /// </summary>
        public Boolean with_period = false;
        public Boolean with_select_output = false;
        /// <summary>
        /// Layout captured in Shown, after the saved layout is applied; handed to the column
        /// chooser as the current layout.
        /// </summary>
        Byte[] grid_display_cre = new Byte[0];
        /// <summary>
        /// Layout captured in InitializeLayout before the saved layout is applied, so it holds the
        /// form's own default.
        /// </summary>
        Byte[] df_grid_display_cre = new Byte[0];
        Boolean loading = true;
        /// <summary>
        /// Suffix of the key under which the grid layout is saved, so each caller string keeps its
        /// own layout.
        /// </summary>
        string from = "";
        /// <summary>
        /// In this form it only decides whether the address, postcode and city columns are shown;
        /// the creditor query is the same either way.
        /// </summary>
        public Boolean get_only_creditor_with_balance = false;

        public prompt_select_creditor(string _from) {
            InitializeComponent();
            from = _from;
        }

        /// <summary>
        /// With a period, both editors start on the current month: a day in March gives the first
        /// of March to the last of March. Without one, the date controls are hidden and the group
        /// box moves up from y=74 to y=5 and grows from 413 to 482 high to fill the freed space.
        /// </summary>
        private void SamleFakPrompt_Load(object sender, EventArgs e) {
            if (with_period) {
                Datetime_from_date.DateTime = new DateTime(DateTime.Now.Date.Year, DateTime.Now.Date.Month, 1);
                Datetime_to_date.DateTime = new DateTime(DateTime.Now.Date.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            } else {
                ultraLabel1.Visible = false;
                Datetime_from_date.Visible = false;
                ultraLabel2.Visible = false;
                Datetime_to_date.Visible = false;
                ultraLabel3.Visible = false;
                ugb_creditor.Location = new System.Drawing.Point(24, 5);
                ugb_creditor.Size = new Size(813, 482);
            }

            lv_creditor_content();

            loading = false;

            _temp_code.Set_RV_amount_on_FAK_TMP();
        }

        private void prompt_select_creditor_Shown(object sender, EventArgs e) {
            // Runs after InitializeLayout has restored the saved layout, so grid_display_cre
            // reflects what the user actually sees.
            grid_display_cre = ultragrid.get_displaylayout(Grid_creditor);
        }

        private void lv_creditor_content() {
            using (db_conn conn = new db_conn()) {
                // SetDataBinding below fires InitializeLayout and InitializeRow for this table.
                dt_creditors = db_creditor_func.get_all_creditor(active_status.ALL, null, conn.da);
                Grid_creditor.SetDataBinding(dt_creditors, "");
            }
        }

        private void Datetime_from_date_MouseClick(object sender, MouseEventArgs e) {
            from_date_changed();
        }

        private void Datetime_from_date_Leave(object sender, EventArgs e) {
            from_date_changed();
        }

        private void Datetime_from_date_Enter(object sender, EventArgs e) {
            // Selecting all text makes typing replace the whole date instead of editing it in
            // place.
            UltraDateTimeEditor from_date_date = (UltraDateTimeEditor)sender;
            from_date_date.SelectAll();
        }

        /// <summary>
        /// Snaps the start to the first of its month, then fixes the end by the month gap: 12 or
        /// more sets the end to one year minus a day (start 1 Feb gives end 31 Jan next year), 0 or
        /// less sets it to the end of the start's month, and 1 to 11 leaves it unchanged.
        /// </summary>
        private void from_date_changed() {
            int dif;
            Datetime_from_date.DateTime = new DateTime(Datetime_from_date.DateTime.Year, Datetime_from_date.DateTime.Month, 1);
            dif = Max_12_months_check();
            if (dif >= 12) {
                Datetime_to_date.DateTime = Datetime_from_date.DateTime.AddYears(1).AddDays(-1);
            } else if (dif <= 0) {
                Datetime_to_date.DateTime = Datetime_from_date.DateTime.AddMonths(1).AddDays(-1);
            }
        }

        private void Datetime_to_date_Leave(object sender, EventArgs e) {
            to_date_changed();
        }

        private void Datetime_to_date_MouseClick(object sender, MouseEventArgs e) {
            to_date_changed();
        }

        private void Datetime_to_date_Enter(object sender, EventArgs e) {
            UltraDateTimeEditor to_date_date = (UltraDateTimeEditor)sender;
            to_date_date.SelectAll();
        }

        /// <summary>
        /// Snaps the end to the last day of its month, then fixes the start: a gap of 12 or more
        /// sets it to the day after one year back (end 31 Dec gives start 1 Jan of the same year),
        /// and 0 or less sets it to the first of the end's month.
        /// </summary>
        private void to_date_changed() {
            int dif;
            Datetime_to_date.DateTime = new DateTime(Datetime_to_date.DateTime.Year, Datetime_to_date.DateTime.Month, 1).AddMonths(1).AddDays(-1);
            dif = Max_12_months_check();
            if (dif >= 12) {
                Datetime_from_date.DateTime = Datetime_to_date.DateTime.AddYears(-1).AddDays(1);

            } else if (dif <= 0) {
                Datetime_from_date.DateTime = new DateTime(Datetime_to_date.DateTime.Year, Datetime_to_date.DateTime.Month, 1);
            }
        }

        private int Max_12_months_check() {
            // Counts whole calendar months and ignores days: January to December of one year gives
            // 11, which covers twelve months; a negative result means the end lies before the
            // start.
            return (((Datetime_to_date.DateTime.Year - Datetime_from_date.DateTime.Year) * 12) + (Datetime_to_date.DateTime.Month - Datetime_from_date.DateTime.Month));
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the grid or an editor has
        /// focus. Unlike buOk_Click, this path does not clear grid filters before collecting.
        /// </summary>
        private void prompt_select_creditor_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F6 | e.KeyCode == Keys.Return) {
                
                collect_data();
                DialogResult = DialogResult.OK;
                this.Close();
            } else if (e.KeyCode == Keys.F7) {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }

        }

        private void collect_data() {

            // A fresh list each call, so a repeated OK never adds duplicates.
            selected_list = new List<string>();

            foreach (UltraGridRow row in Grid_creditor.Rows) {
                bool isSel = false;
                // Reading the tick as a string and parsing it means a null or DBNull cell counts
                // as unticked instead of throwing.
                object obj = row.Cells["MakeThiscreditor"].Value;
                bool.TryParse(Convert.ToString(obj), out isSel);
                if (isSel)
                    selected_list.Add(Convert.ToString(row.Cells["KreditorNr"].Value));
            }

            // The dates are copied even when with_period is false and the editors are hidden.
            from_date = Datetime_from_date.DateTime;
            to_date = Datetime_to_date.DateTime;


        }
        
        private void buOk_Click(object sender, EventArgs e) {
            // Filters are cleared first so the rows read by collect_data are not narrowed by the
            // filter row.
            GridFilter.clear_all_filters(Grid_creditor);

            collect_data();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Grid_creditor_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            int i = 0;
            UltraGridBand band = e.Layout.Bands[0];

            // Every column starts hidden; only those named below are shown again.
            for (int x = 0; x <= (band.Columns.Count - 1); x++) {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }
            i++;
            // The tick column is unbound and added only once, since InitializeLayout can fire
            // again on a later rebind.
            if (!band.Columns.Exists("MakeThiscreditor"))
                band.Columns.Add("MakeThiscreditor");

            band.Columns["MakeThiscreditor"].Style = ColumnStyle.Default;
            band.Columns["MakeThiscreditor"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThiscreditor"].Header.Caption = "#";
            // Disabled so a click cannot edit the cell directly; ticking goes only through
            // DoubleClickRow, called from the double-click and MouseUp handlers.
            band.Columns["MakeThiscreditor"].CellActivation = Activation.Disabled;
            band.Columns["MakeThiscreditor"].DataType = typeof(bool);
            band.Columns["MakeThiscreditor"].Width = 40;
            // i was raised to 1 above, so the shown columns take positions 1, 2, 3 and on.
            band.Columns["MakeThiscreditor"].Header.VisiblePosition = i;
            band.Columns["MakeThiscreditor"].Hidden = false;
            band.Columns["MakeThiscreditor"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["KreditorNr"].Header.Caption = "KreditorNr.";
            band.Columns["KreditorNr"].Width = 60;
            band.Columns["KreditorNr"].Header.VisiblePosition = i;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Navn"].Header.Caption = "KreditorNavn";
            band.Columns["Navn"].Width = 60;
            band.Columns["Navn"].Header.VisiblePosition = i;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            if (get_only_creditor_with_balance) {

            } else {
                i++;
                band.Columns["Adresse1"].Header.Caption = "DebitorAdr1";
                band.Columns["Adresse1"].Width = 150;
                band.Columns["Adresse1"].Header.VisiblePosition = i;
                band.Columns["Adresse1"].Hidden = false;
                band.Columns["Adresse1"].CellAppearance.TextHAlign = HAlign.Left;
                i++;

                band.Columns["PostNr"].Header.Caption = "DebitorPostNr";
                band.Columns["PostNr"].Width = 60;
                band.Columns["PostNr"].Header.VisiblePosition = i;
                band.Columns["PostNr"].Hidden = false;
                band.Columns["PostNr"].CellAppearance.TextHAlign = HAlign.Left;
                i++;

                band.Columns["Bynavn"].Header.Caption = "DebitorBy";
                band.Columns["Bynavn"].Width = 120;
                band.Columns["Bynavn"].Header.VisiblePosition = i;
                band.Columns["Bynavn"].Hidden = false;
                band.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            }

            ultragrid.set_grid_override_settings(Grid_creditor, true, true, true, true, null, null);
            // The default layout is captured before sel_displaylayout applies the saved one;
            // swapping these two lines would make the default equal the saved layout.
            df_grid_display_cre = ultragrid.get_displaylayout(Grid_creditor);
            ultragrid.sel_displaylayout(Grid_creditor, this.Name + "_" + from);
        }

        private void Grid_creditor_InitializeRow(object sender, InitializeRowEventArgs e) {
            // A row still styled green whose tick is false is switched to the yellow style.
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green") 
                if (!(bool)e.Row.Cells["MakeThiscreditor"].Value) {
                    e.Row.Cells["MakeThiscreditor"].Appearance.ResetBackColor();
                    e.Row.Cells["MakeThiscreditor"].Appearance.ResetForeColor();
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();
                }
        }

        /// <summary>
        /// Toggles the tick and the row style; a null value counts as unticked. Ticking gives the
        /// row the green style, and unticking clears it and paints the tick cell black on white.
        /// The result is always true.
        /// </summary>
        private bool DoubleClickRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow) {
            bool success = true;
            if (!(_thisRow.Cells["MakeThiscreditor"].Value as bool? ?? false)) {
                _thisRow.Cells["MakeThiscreditor"].Value = true;
                _thisRow.Cells["MakeThiscreditor"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThiscreditor"].Appearance.ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            } else {
                _thisRow.Cells["MakeThiscreditor"].Value = false;
                _thisRow.Cells["MakeThiscreditor"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThiscreditor"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThiscreditor"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThiscreditor"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThiscreditor"].Appearance.BackColor = System.Drawing.Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }

            return success;
        }

        private void Grid_creditor_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            // The checks look at ActiveRow, but the row toggled is the one that was
            // double-clicked.
            if (Grid_creditor.ActiveRow != null) {
                if (Grid_creditor.ActiveRow.Index != -1) {
                    DoubleClickRow(e.Row);
                    Grid_creditor.Refresh();
                }
            }
        }

        /// <summary>
        /// Because the tick cell is disabled, clicking its check box does nothing by itself; this
        /// toggles the active row when the mouse is released over a check indicator.
        /// </summary>
        private void Grid_creditor_MouseUp(object sender, MouseEventArgs e) {
            if (Grid_creditor.ActiveRow != null) {
                if (Grid_creditor.ActiveRow.Index != -1) {
                    UltraGrid grid = (UltraGrid)sender;
                    Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;

                    if (element is CheckIndicatorUIElement) {
                        UltraGridCell objCell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                        if (objCell != null) {
                            DoubleClickRow(Grid_creditor.ActiveRow);
                            Grid_creditor.Refresh();
                        }
                    }
                }
            }
        }

        private void buMarkAllFrom_Click(object sender, EventArgs e) {
            // Forcing false first makes DoubleClickRow turn each row that passes the current
            // filter into ticked, whatever its state was.
            foreach (UltraGridRow rec in Grid_creditor.Rows.GetFilteredInNonGroupByRows()) {
                rec.Cells["MakeThiscreditor"].Value = false;
                DoubleClickRow(rec);
            }
            // Moves focus back to the filter row after the bulk change.
            Grid_creditor.Rows.FilterRow.Activate();
        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e) {
            // Forcing true first makes DoubleClickRow untick every row that passes the current
            // filter.
            foreach (UltraGridRow rec in Grid_creditor.Rows.GetFilteredInNonGroupByRows()) {
                rec.Cells["MakeThiscreditor"].Value = true;
                DoubleClickRow(rec);
            }
            Grid_creditor.Rows.FilterRow.Activate();
        }

        private void Grid_creditor_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) {
            // Gives the column chooser the current layout, the default layout and the same key
            // used by sel_displaylayout.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_cre, Grid_creditor, this.Name + "_" + from, e, df_grid_display_cre);
        }
    }
}
