/*
 * Sets up and maintains the grid that lists MPS rows: it fixes column captions, widths, order and
 * formats, adds computed columns, fills them per row, and reacts to keys, row activation and
 * double-clicks. The grid's InitializeLayout event runs the layout reset. That reset builds the
 * columns, hands them to the shared ultragrid helpers and stores the layout in df_grid_display,
 * which the column chooser handler later receives. InitializeRow turns the bound mps_status,
 * ordre_nr and mps_plan_start_data values into the StatusTxt, StatusSort, DayText and
 * ordre_nr_text cells and colours each row by its status. A double-click on a row in the first tab
 * switches to the second tab and loads data through a connection opened for that call.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#region

#region

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

#endregion

#endregion

namespace Landaro.Produktion
{
    /// <summary>
    /// Summary description for mps_table_form.
    /// </summary>
    public partial class mps_table_form : Form
    {
        #region grid_mps_reset_displaylayout
        /// <summary>
        /// Rebuilds the column layout of the grid's first band and can run more than once, so each
        /// added column is guarded by an Exists check. colnhelper sets VisiblePosition in order:
        /// StatusTxt gets 1, annex_no 2, the start date 3, DayText 4, and so on up to locked_by at
        /// 12. StatusSort gets no position.
        /// </summary>
        private void grid_mps_reset_displaylayout()
        {
            // Counter for the next visible position. It is raised before each visible column, so
            // the first column placed gets position 1, not 0.
            int colnhelper = 0;

            UltraGridBand gridBand = grid_mps_table_list.DisplayLayout.Bands[0];
            colnhelper += 1;

            // StatusTxt is not in the data source. It is filled per row in InitializeRow, so it is
            // added here only when missing, which keeps a repeated reset from adding it twice.
            if (!gridBand.Columns.Exists("StatusTxt"))
                gridBand.Columns.Add("StatusTxt");
            gridBand.Columns["StatusTxt"].Header.Caption = "Status";
            gridBand.Columns["StatusTxt"].Style = ColumnStyle.Default;
            gridBand.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            gridBand.Columns["StatusTxt"].DataType = typeof(string);
            gridBand.Columns["StatusTxt"].Hidden = false;
            gridBand.Columns["StatusTxt"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["StatusTxt"].Width = 85;
            gridBand.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled activation stops the user from editing a value that InitializeRow computes.
            gridBand.Columns["StatusTxt"].CellActivation = Activation.Disabled;

            // Hidden short column holding a sort key derived from the status. InitializeRow writes
            // 3 for status 2 and 2 for status 3, so sorting on it puts status 3 before status 2.
            if (!gridBand.Columns.Exists("StatusSort"))
                gridBand.Columns.Add("StatusSort");
            gridBand.Columns["StatusSort"].DataType = typeof(short);
            gridBand.Columns["StatusSort"].Hidden = true;
            // Leaving it out of the column chooser keeps the user from showing this helper column.
            gridBand.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            colnhelper += 1;

            // annex_no and the other columns set without an Exists check must come from the bound
            // data source. These lines assume those keys are present.
            gridBand.Columns["annex_no"].Header.Caption = "MPS Nr.";
            gridBand.Columns["annex_no"].Width = 50;
            gridBand.Columns["annex_no"].MinWidth = 50;
            gridBand.Columns["annex_no"].FilterClearButtonVisible =
                DefaultableBoolean.False;
            gridBand.Columns["annex_no"].FilterOperatorLocation =
                FilterOperatorLocation.WithOperand;
            gridBand.Columns["annex_no"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["annex_no"].Hidden = false;
            gridBand.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Center;

            colnhelper += 1;


            gridBand.Columns["mps_plan_start_data"].Header.Caption = "Startdato";
            gridBand.Columns["mps_plan_start_data"].Width = 75;
            gridBand.Columns["mps_plan_start_data"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["mps_plan_start_data"].Hidden = false;
            gridBand.Columns["mps_plan_start_data"].CellAppearance.TextHAlign = HAlign.Center;
            colnhelper += 1;
            // DayText is computed in InitializeRow from the start date, so like StatusTxt it is
            // added only when missing and is not editable.
            if (!gridBand.Columns.Exists("DayText"))
                gridBand.Columns.Add("DayText");
            gridBand.Columns["DayText"].Header.Caption = "Ugedag";
            gridBand.Columns["DayText"].Style = ColumnStyle.Default;
            gridBand.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            gridBand.Columns["DayText"].DataType = typeof (string);
            gridBand.Columns["DayText"].Hidden = false;
            gridBand.Columns["DayText"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["DayText"].Width = 100;
            gridBand.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["DayText"].CellActivation = Activation.Disabled;



            colnhelper += 1;
            gridBand.Columns["item_number"].Header.Caption = "Varenummer";
            gridBand.Columns["item_number"].Width = 150;
            gridBand.Columns["item_number"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["item_number"].Hidden = false;
            gridBand.Columns["item_number"].CellAppearance.TextHAlign = HAlign.Left;
            colnhelper += 1;

            gridBand.Columns["item_name"].Header.Caption = "Varenavn";
            gridBand.Columns["item_name"].Width = 250;
            gridBand.Columns["item_name"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["item_name"].Hidden = false;
            gridBand.Columns["item_name"].CellAppearance.TextHAlign = HAlign.Left;
            colnhelper += 1;

            gridBand.Columns["quantity"].Header.Caption = "Antal";
            gridBand.Columns["quantity"].Width = 100;
            gridBand.Columns["quantity"].Header.VisiblePosition = colnhelper;
            // The three quantity columns are hidden by default but still get a position and the
            // grouped two-decimal format, so they display consistently if shown.
            gridBand.Columns["quantity"].Hidden = true;
            gridBand.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["quantity"].Format = "###,###,###,##0.00";
            gridBand.Columns["quantity"].FormatInfo = tools.NumberFormat(true);
            colnhelper += 1;

            
            gridBand.Columns["quantity_finish"].Header.Caption = "Antal F.";
            gridBand.Columns["quantity_finish"].Width = 100;
            gridBand.Columns["quantity_finish"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["quantity_finish"].Hidden = true;
            gridBand.Columns["quantity_finish"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["quantity_finish"].Format = "###,###,###,##0.00";
            gridBand.Columns["quantity_finish"].FormatInfo = tools.NumberFormat(true);
            colnhelper += 1;

            
            gridBand.Columns["quantity_done"].Header.Caption = "Antal E.";
            gridBand.Columns["quantity_done"].Width = 100;
            gridBand.Columns["quantity_done"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["quantity_done"].Hidden = true;
            gridBand.Columns["quantity_done"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["quantity_done"].Format = "###,###,###,##0.00";
            gridBand.Columns["quantity_done"].FormatInfo = tools.NumberFormat(true);
            colnhelper += 1;

            gridBand.Columns["mps_desc"].Header.Caption = "MPS Desc";
            gridBand.Columns["mps_desc"].Width = 450;
            gridBand.Columns["mps_desc"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["mps_desc"].Hidden = false;
            gridBand.Columns["mps_desc"].CellAppearance.TextHAlign = HAlign.Left;
            colnhelper += 1;



            // ordre_nr_text holds the order number as text. InitializeRow leaves it empty when the
            // bound ordre_nr is zero or missing.
            if (!gridBand.Columns.Exists("ordre_nr_text"))
                gridBand.Columns.Add("ordre_nr_text");
            gridBand.Columns["ordre_nr_text"].Header.Caption = "Ordre";
            gridBand.Columns["ordre_nr_text"].Style = ColumnStyle.Default;
            gridBand.Columns["ordre_nr_text"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            gridBand.Columns["ordre_nr_text"].DataType = typeof(string);
            gridBand.Columns["ordre_nr_text"].Hidden = false;
            gridBand.Columns["ordre_nr_text"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["ordre_nr_text"].Width = 60;
            gridBand.Columns["ordre_nr_text"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["ordre_nr_text"].CellActivation = Activation.Disabled;


            colnhelper += 1;

            gridBand.Columns["locked_by"].Header.Caption = "Låst af";
            gridBand.Columns["locked_by"].Width = 70;
            gridBand.Columns["locked_by"].Header.VisiblePosition = colnhelper;
            gridBand.Columns["locked_by"].Hidden = false;
            gridBand.Columns["locked_by"].CellAppearance.TextHAlign = HAlign.Left;




            // Column keys handed to the shared helper as the columns to show. The second list is
            // handed over as the columns to fill and adds fill_col.
            var show_columns = new[]
                {
                     "StatusTxt", "annex_no","StatusTxt",
                    "mps_plan_start_data","DayText", "item_number","item_name","quantity",
                    "quantity_finish","quantity_done", "mps_desc", "ordre_nr_text", 
                     "locked_by"
                };

            var fill_columns = new[]
                {
                     "StatusTxt", "annex_no",  
                    "mps_plan_start_data","DayText", "item_number","item_name","quantity",
                    "quantity_finish","quantity_done", "mps_desc", "ordre_nr_text", 
                     "locked_by", "fill_col" 
                };

            // Runs only after all columns above exist, because both lists name the added columns.
            ultragrid.set_grid_column_default_settings(gridBand, show_columns, fill_columns);

            ultragrid.set_grid_override_settings(grid_mps_table_list, true, true, true, true,
                AutoFitStyle.ExtendLastColumn, null);


            // Captures the layout after the helper settings and before sel_displaylayout runs.
            // This is the layout that the column chooser handler receives as df_grid_display.
            df_grid_display = ultragrid.get_displaylayout(grid_mps_table_list);
            ultragrid.sel_displaylayout(grid_mps_table_list, Name);

            // Set after the helper calls, so multi-column header sorting is the value in effect
            // when the method returns.
            gridBand.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }
        #endregion

        /// <summary>
        /// The layout reset runs whenever the grid raises InitializeLayout. It also ensures
        /// df_grid_display is set before the column chooser handler can use it.
        /// </summary>
        private void grid_mps_table_list_InitializeLayout(object sender,
                                                                 InitializeLayoutEventArgs e)
        {
            grid_mps_reset_displaylayout();
        }
        private void grid_mps_table_list_BeforeColumnChooserDisplayed(
    object sender,
    BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the layout saved in df_grid_display and the form's Name to the shared column
            // chooser logic.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_mps_table_list,
                Name, e, df_grid_display);
        }

        /// <summary>
        /// Fills the computed cells of one row from its bound values. Failures are caught and
        /// logged in two separate blocks, so a failure in the status text still lets the day name
        /// and colouring run.
        /// </summary>
        private void grid_mps_table_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //Color(s) are set based on Status
            var status_temp = e.Row.Cells["mps_status"].Value;
            // Convert.ToString gives an empty string for null or DBNull, so TryParse fails and
            // status stays 0. A missing status is therefore styled as status 0.
            int.TryParse(Convert.ToString(status_temp), out int status);

            var ordre_nr_obj = e.Row.Cells["ordre_nr"].Value;
            int.TryParse(Convert.ToString(ordre_nr_obj), out int ordre_nr);

            // For example, an ordre_nr of 1234 shows as "1234", while 0, a negative value or an
            // unparsable value shows as an empty cell.
            e.Row.Cells["ordre_nr_text"].Value = ordre_nr > 0 ? ordre_nr.ToString() : "";

            try
            {
                var status_enum = mps_status.NotMade;
                // Casting an int to an enum does not check that the value is defined, so any
                // number reaches GetDescription.
                status_enum = (mps_status) status;
                e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(status_enum);
            }
            catch (Exception ex)
            {
                // Logs the exception with the current time turned into a token: slashes and spaces
                // become underscores and colons are removed. The archive flag is added as extra
                // context.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString()
                        .Replace("/", "_")
                        .Replace(" ", "_")
                        .Replace(":", ""),
                    "mps_table_form.cs grid_mps_table_list_InitializeRow (#StatusTxt)", ex,
                    "is_archive: " + _is_archive);
            }

            //Day name

            try
            {
                // An empty or unparsable start date leaves DayText unset; the status colouring
                // below still runs.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["mps_plan_start_data"].Value),
                        out DateTime start_date))
                    e.Row.Cells["DayText"].Value =
                        GlobalFunctions.GetDayNameThisDateDanish(start_date);
                // The colouring shares a try block with the day-name lookup, so an exception from
                // GetDayNameThisDateDanish skips the colouring for that row. Statuses 0 to 5 set
                // the sort key, a style resource on the status cell and the row-selector colour.
                // Status 6 sets only the sort key, and any other value changes none of the three.
                switch (status)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 01 White";
                        e.Row.RowSelectorAppearance.BackColor = Color.White;
                        break;
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 02 Red";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(229, 115, 115);
                        break;
                    case 2:
                        // Status 2 sorts after status 3 here (key 3), because the keys swap 2 and
                        // 3 relative to the raw status.
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 12 Green";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 15 Yellow";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 20 Blue Grey";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName =
                            "Rainbow 07 Deep Blue";
                        e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        break;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString()
                        .Replace("/", "_")
                        .Replace(" ", "_")
                        .Replace(":", ""),
                    "mps_table_form.cs grid_mps_table_list_InitializeRow (#OpgStatus color)",
                    ex, "is_archive: " + _is_archive);
            }
        }
        private void grid_mps_table_list_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // With no active row, or an active row whose Index is -1, Delete is left unhandled
                // and passes on normally.
                case Keys.Delete when grid_mps_table_list.ActiveRow == null ||
                                      grid_mps_table_list.ActiveRow.Index == -1:
                    return;
                // With a real active row, Delete is marked handled and nothing else is done in
                // this method.
                case Keys.Delete:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Puts the active row's annex number and item number in the form title. For example, annex
        /// 17 with item "A-100" gives "(Produktion) 17 - A-100", or "(Produktion - Arkiv -) 17 -
        /// A-100" when _is_archive is true.
        /// </summary>
        private void grid_mps_table_list_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_mps_table_list.ActiveRow != null &&
                grid_mps_table_list.ActiveRow.Index >= 0)
            {
                int.TryParse(grid_mps_table_list.ActiveRow.Cells["id"].Value.ToString(), 
                    out int id);
                // An unparsable annex_no leaves annex_no at 0, and the title then shows 0.
                int.TryParse(grid_mps_table_list.ActiveRow.Cells["annex_no"].Value.ToString(),
                    out int annex_no);

                if (_is_archive == true)
                    Text =
                        "(Produktion - Arkiv -) " + annex_no + " - " +
                        grid_mps_table_list.ActiveRow.Cells["item_number"].Value;
                else if (_is_archive == false)
                    Text =
                        "(Produktion) " + annex_no + " - " +
                        grid_mps_table_list.ActiveRow.Cells["item_number"].Value;
            }
        }
        /// <summary>
        /// Reacts only when the first tab is selected and a real row is active. It opens a db_conn
        /// named after the form, selects the second tab as both the selected and the active tab,
        /// and then calls IndlaesBilag with the connection's da and cn.
        /// </summary>
        private void grid_mps_table_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (mcTab.SelectedTab.Index == 0)
                if (grid_mps_table_list.ActiveRow != null &&
                    grid_mps_table_list.ActiveRow.Index != -1)
                    using (db_conn da = new db_conn(Name))
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                        IndlaesBilag(da.da, da.cn);
                    }
        }
    }
}
