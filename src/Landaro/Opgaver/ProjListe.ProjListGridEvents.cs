/*
 * Lays out and handles events for the document list grid `grid_proj_list` of the `ProjListe` form,
 * and the `is_project` flag switches captions, columns and data queries between two variants. The
 * layout reset hides every bound column, then shows and orders a fixed set, and adds four unbound
 * columns (`Images`, `DayText`, `StatusTxt`, `AnsvarligInit`). `InitializeRow` fills those unbound
 * cells from `ProjStatus`, `ProjPlanStartDate` and `ProjAnsvarlig`, so it depends on the layout
 * reset having created them. Activating a row reloads the dependent grids, tabs and combo box for
 * that document, and double-clicking a row calls `IndlaesBilag`. The layout stored in
 * `df_grid_display` during the reset is later passed to the column chooser handler.
 */
namespace Landaro.Opgaver
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;

    using System.Runtime.InteropServices;
    using Landaro.Parameters;
    using Landaro.BusinessLogic;

    public partial class ProjListe : System.Windows.Forms.Form
    {
        #region grid_proj_list
        /// <summary>
        /// Rebuilds band 0 from scratch on every call. `_col_pos` is incremented before each
        /// column, so visible positions run `Images` 1, `BilagsNr` 2, `DayText` 3, up to `Subtotal`
        /// 16, then `ProjNr` 17 and `LockedBy` 18 when `is_project` is false, or `LockedBy` 17 when
        /// it is true.
        /// </summary>
        private void grid_proj_list_reset_displaylayout()
        {
            int _col_pos = 0;

            // Only the first band is configured; any child bands keep their own settings.
            Infragistics.Win.UltraWinGrid.UltraGridBand _band1 = grid_proj_list.DisplayLayout.Bands[0];

            // To suppress while developing, change 'Exclude' to 'Exclude_Already_Added_In_Grid'
            string[] _columnChooser_cols = {"BilagsNr", "ProjPlanStartDate", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1","FakKundePostNr", "FakKundeBy",
                                                    "LeveringsDato","FakKundePostNr", "ProjBeskrivelse", "ProjInternTxt", "Subtotal", "LockedBy" };

            // Every column that exists at this point is first hidden and excluded from the column
            // chooser, so only the columns re-shown below appear. On a repeated call the unbound
            // columns added below already exist, are hidden here too, and are made visible again
            // further down.
            for (int i = 0; i <= _band1.Columns.Count - 1; i++)
            {
                _band1.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.default_column_settings(_band1.Columns[i]);
                _band1.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Yes;
                // Key matching is an exact, case-sensitive comparison against the array. Listed
                // columns get the `Exclude_Already_Added_In_Grid` setting instead of a plain
                // exclusion, and all other columns stay fully excluded.
                if (_columnChooser_cols.Any(item => _band1.Columns[i].Key.Equals(item))) _band1.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Exclude_Already_Added_In_Grid;
                Landaro.Utilities.GridFilter.default_column_settings(_band1.Columns[i]);
            }

            _col_pos++;
            // Unbound columns are added only when missing, so calling the reset more than once
            // does not create duplicates.
            if (!grid_proj_list.Rows.Band.Columns.Exists("Images")) grid_proj_list.Rows.Band.Columns.Add("Images");
            // The `Image` data type lets `InitializeRow` put a status picture into this cell, and
            // `NoEdit` stops the user from typing into it.
            _band1.Columns["Images"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _band1.Columns["Images"].DataType = typeof(System.Drawing.Image);
            _band1.Columns["Images"].Hidden = false;
            _band1.Columns["Images"].Header.Caption = "#";
            _band1.Columns["Images"].Header.VisiblePosition = _col_pos;
            _band1.Columns["Images"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            _band1.Columns["Images"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            // The filter clear button and the filter operator are hidden for this column only;
            // every other column keeps whatever `default_column_settings` gave it.
            _band1.Columns["BilagsNr"].Header.Caption = "Bilag";
            (_band1.Columns["BilagsNr"]).Width = 50;
            (_band1.Columns["BilagsNr"]).MinWidth = 50;
            (_band1.Columns["BilagsNr"]).FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            (_band1.Columns["BilagsNr"]).FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            _band1.Columns["BilagsNr"].Header.VisiblePosition = _col_pos;
            _band1.Columns["BilagsNr"].Hidden = false;
            _band1.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            _col_pos++;
            // Unbound text column; its value is written per row in `InitializeRow` from
            // `ProjPlanStartDate`, and rows with an empty start date leave it blank.
            if (!grid_proj_list.Rows.Band.Columns.Exists("DayText")) grid_proj_list.Rows.Band.Columns.Add("DayText");
            _band1.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _band1.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _band1.Columns["DayText"].DataType = typeof(string);
            _band1.Columns["DayText"].Hidden = false;
            _band1.Columns["DayText"].Header.VisiblePosition = _col_pos;
            _band1.Columns["DayText"].Header.Caption = "Ugedag";
            _band1.Columns["DayText"].Width = 100;
            _band1.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _band1.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            _band1.Columns["ProjPlanStartDate"].Header.Caption = "Plan.S.dato";
            (_band1.Columns["ProjPlanStartDate"]).Width = 75;
            _band1.Columns["ProjPlanStartDate"].Header.VisiblePosition = _col_pos;
            _band1.Columns["ProjPlanStartDate"].Hidden = false;
            _band1.Columns["ProjPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _band1.Columns["ProjPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            _band1.Columns["BilagsDato"].Header.Caption = "Dato";
            (_band1.Columns["BilagsDato"]).Width = 75;
            _band1.Columns["BilagsDato"].Header.VisiblePosition = _col_pos;
            // Gets a position but stays hidden. Because it is in the chooser array, the user can
            // still bring it back; the same holds for the address, postal code, city and delivery
            // date columns below.
            _band1.Columns["BilagsDato"].Hidden = true;
            _band1.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _band1.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            // Unbound column that `InitializeRow` fills with the enum description of `ProjStatus`;
            // its appearance is also recoloured there per status.
            if (!grid_proj_list.Rows.Band.Columns.Exists("StatusTxt")) grid_proj_list.Rows.Band.Columns.Add("StatusTxt");
            _band1.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _band1.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _band1.Columns["StatusTxt"].DataType = typeof(string);
            _band1.Columns["StatusTxt"].Hidden = false;
            _band1.Columns["StatusTxt"].Header.VisiblePosition = _col_pos;
            _band1.Columns["StatusTxt"].Header.Caption = "Status";
            _band1.Columns["StatusTxt"].Width = 100;
            _band1.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _band1.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            // Unbound column that `InitializeRow` fills from the employee id in `ProjAnsvarlig`.
            if (!grid_proj_list.Rows.Band.Columns.Exists("AnsvarligInit")) grid_proj_list.Rows.Band.Columns.Add("AnsvarligInit");
            _band1.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _band1.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _band1.Columns["AnsvarligInit"].DataType = typeof(string);
            _band1.Columns["AnsvarligInit"].Hidden = false;
            _band1.Columns["AnsvarligInit"].Header.VisiblePosition = _col_pos;
            _band1.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            _band1.Columns["AnsvarligInit"].Width = 100;
            _band1.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _band1.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _col_pos++;
            _band1.Columns["FakKundeNr"].Header.Caption = "Kunde";
            (_band1.Columns["FakKundeNr"]).Width = 75;
            _band1.Columns["FakKundeNr"].Header.VisiblePosition = _col_pos;
            _band1.Columns["FakKundeNr"].Hidden = false;
            _band1.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            _col_pos++;
            _band1.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            (_band1.Columns["FakKundeNavn"]).Width = 150;
            _band1.Columns["FakKundeNavn"].Header.VisiblePosition = _col_pos;
            _band1.Columns["FakKundeNavn"].Hidden = false;
            _band1.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _col_pos++;
            _band1.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            (_band1.Columns["FakKundeAdr1"]).Width = 150;
            _band1.Columns["FakKundeAdr1"].Header.VisiblePosition = _col_pos;
            _band1.Columns["FakKundeAdr1"].Hidden = true;
            _band1.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _col_pos++;
            _band1.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            (_band1.Columns["FakKundePostNr"]).Width = 60;
            _band1.Columns["FakKundePostNr"].Header.VisiblePosition = _col_pos;
            _band1.Columns["FakKundePostNr"].Hidden = true;
            _band1.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            _col_pos++;
            _band1.Columns["FakKundeBy"].Header.Caption = "By";
            (_band1.Columns["FakKundeBy"]).Width = 150;
            _band1.Columns["FakKundeBy"].Header.VisiblePosition = _col_pos;
            _band1.Columns["FakKundeBy"].Hidden = true;
            _band1.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _col_pos++;
            _band1.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            (_band1.Columns["LeveringsDato"]).Width = 75;
            _band1.Columns["LeveringsDato"].Header.VisiblePosition = _col_pos;
            _band1.Columns["LeveringsDato"].Hidden = true;
            _band1.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            _col_pos++;
            _band1.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
            (_band1.Columns["ProjBeskrivelse"]).Width = 150;
            _band1.Columns["ProjBeskrivelse"].Header.VisiblePosition = _col_pos;
            _band1.Columns["ProjBeskrivelse"].Hidden = false;
            _band1.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _col_pos++;
            _band1.Columns["ProjInternTxt"].Header.Caption = "Intern tekst";
            (_band1.Columns["ProjInternTxt"]).Width = 150;
            _band1.Columns["ProjInternTxt"].Header.VisiblePosition = _col_pos;
            _band1.Columns["ProjInternTxt"].Hidden = false;
            _band1.Columns["ProjInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _col_pos++;
            _band1.Columns["Subtotal"].Header.Caption = "Netto";
            (_band1.Columns["Subtotal"]).Width = 100;
            _band1.Columns["Subtotal"].Header.VisiblePosition = _col_pos;
            _band1.Columns["Subtotal"].Hidden = false;
            _band1.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The pattern gives group separators, two decimals and at least one integer digit; for
            // example 1234.5 shows as 1,234.50, with the actual separator symbols taken from the
            // `FormatInfo` set next.
            _band1.Columns["Subtotal"].Format = "###,###,###,##0.00";
            _band1.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // `ProjNr` is shown only in the non-project variant. Otherwise it stays hidden from
            // the first loop, and `LockedBy` takes the next position instead.
            if (!is_project)
            {
                _col_pos++;
                _band1.Columns["ProjNr"].Header.Caption = "Projekt nr.";
                (_band1.Columns["ProjNr"]).Width = 75;
                _band1.Columns["ProjNr"].Header.VisiblePosition = _col_pos;
                _band1.Columns["ProjNr"].Hidden = false;
                _band1.Columns["ProjNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }
            _col_pos++;
            _band1.Columns["LockedBy"].Header.Caption = "Låst af";
            (_band1.Columns["LockedBy"]).Width = 75;
            _band1.Columns["LockedBy"].Header.VisiblePosition = _col_pos;
            _band1.Columns["LockedBy"].Hidden = false;
            _band1.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Override settings are applied first. Then the layout returned by `get_displaylayout`
            // is stored in `df_grid_display`, and only after that is `sel_displaylayout` called
            // with the form name. `df_grid_display` therefore holds the layout built here, not
            // anything applied afterwards.
            Landaro.Functions.ultragrid.set_grid_override_settings(grid_proj_list, true, true, true, true);
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_proj_list);
            Landaro.Functions.ultragrid.sel_displaylayout(grid_proj_list, this.Name);
        }

        /// <summary>
        /// Runs the full reset whenever the grid raises `InitializeLayout`.
        /// </summary>
        private void grid_proj_list_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            grid_proj_list_reset_displaylayout();
        }

        /// <summary>
        /// Three independent `try` blocks, so a failure in one does not stop the others. Each
        /// failure goes to `Error_log_email` with a tag naming the block and a time string in which
        /// slashes and spaces become underscores and colons are removed.
        /// </summary>
        private void grid_proj_list_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // An empty status skips the text. A non-numeric value makes `int.Parse` throw,
                // which is logged, and a number is cast straight to `ProjStatusTypes` before its
                // description is looked up.
                if (e.Row.Cells["ProjStatus"].Value.ToString() != "")
                {
                    Landaro.Utilities.ProjStatusTypes _statusType = new Landaro.Utilities.ProjStatusTypes();
                    _statusType = (Landaro.Utilities.ProjStatusTypes)int.Parse(e.Row.Cells["ProjStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription((Enum)_statusType);
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_list_InitializeRow (#_betaltypeStr)", ex, "");
            }

            try
            {
                // An empty planned start date leaves DayText blank; an unparseable one throws here,
                // which skips the colour and image assignment below and is logged.
                if (e.Row.Cells["ProjPlanStartDate"].Value.ToString() != "")
                    e.Row.Cells["DayText"].Value = Landaro.Functions.GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["ProjPlanStartDate"].Value.ToString())); // Show works to do dayname

                // `(int)` is an unboxing cast, so the cell must hold a boxed `int`; any other
                // type, `DBNull` included, throws and is logged. Status values 0 to 6 each set the
                // image, the row style and the `StatusTxt` style, and any other value leaves all
                // three unchanged.
                if ((int)e.Row.Cells["ProjStatus"].Value == 0) { e.Row.Cells["Images"].Value = _imageCreated; e.Row.Appearance.StyleResourceName = "Rainbow 01 White"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 1) { e.Row.Cells["Images"].Value = _imagePlanned; e.Row.Appearance.StyleResourceName = "color gray light 1"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "color gray dark 1"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 2) { e.Row.Cells["Images"].Value = _imageIntime; e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 12 Green"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 3) { e.Row.Cells["Images"].Value = _imageWating; e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 16 Amber"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 4) { e.Row.Cells["Images"].Value = _imageDeferred; e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 17 Orange"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 5) { e.Row.Cells["Images"].Value = _imageFinished; e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Light Blue"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 08 Blue"; }
                else if ((int)e.Row.Cells["ProjStatus"].Value == 6) { e.Row.Cells["Images"].Value = _imageCompleted; e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red"; e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Deep Red"; }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_list_InitializeRow (#DayText)", ex, "");
            }


            try
            {
                // An empty value leaves `AnsvarligInit` unchanged. A non-numeric id throws in
                // `int.Parse` and is logged.
                if (e.Row.Cells["ProjAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["ProjAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_list_InitializeRow (#AnsvarligInit)", ex, "");
            }
        }

        /// <summary>
        /// Does nothing while the main tab control has index 1 selected. Otherwise both detail tab
        /// controls are moved back to their first tab before the document is loaded.
        /// </summary>
        private void grid_proj_list_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (tab_control_main.SelectedTab.Index != 1)
            {
                if (tab_control_HVD.SelectedTab.Index != 0)
                { tab_control_HVD.SelectedTab = tab_control_HVD.Tabs[0]; tab_control_HVD.ActiveTab = tab_control_HVD.Tabs[0]; }
                if (tc_proj_tekster.SelectedTab.Index != 0)
                { tc_proj_tekster.SelectedTab = tc_proj_tekster.Tabs[0]; tc_proj_tekster.ActiveTab = tc_proj_tekster.Tabs[0]; }


                // Loads only when there is an active row whose `Index` is not -1.
                if (grid_proj_list.ActiveRow != null && grid_proj_list.ActiveRow.Index != -1) IndlaesBilag();

            }
        }

        /// <summary>
        /// Runs on every row activation. It clears the selection in the lines grid, refreshes the
        /// employee list box, updates the label and window title, loads the customer's other
        /// documents, and then loads either the task and budget data or the work-order budget
        /// combo.
        /// </summary>
        private void grid_proj_list_AfterRowActivate(object sender, EventArgs e)
        {
            grid_proj_lines.ActiveRow = null;
            grid_proj_lines.Selected.Rows.Clear();

            SetMedarbejder(clb_proj_employees);

            // Reads the active row directly, so this handler relies on `ActiveRow` being set when
            // the event fires.
            lbl_ProjOgKunde.Text = grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";

            int _BilagsNr = 0;
            // `TryParse` leaves 0 when `BilagsNr` is not numeric, so the title then shows "( 0 )"
            // and 0 is passed to every query below.
            int.TryParse(grid_proj_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _BilagsNr);
            if (is_project) this.Text = "Projstyring:  ( " +_BilagsNr.ToString() + " )";
            else this.Text = "Arbejdsordre:  ( " + _BilagsNr.ToString() + " )";
            

            // The grid is cleared before the query. If the query throws, only a message box
            // appears and the grid stays empty instead of showing the previous row's documents.
            grid_proj_other.DataSource = null;
            try
            {
                if(is_project) _dtAndreProjHvd = Landaro.DAL.DBProjbilagFunc.GetAll_ProjHoveder_By_Debitor(grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _BilagsNr);
                else _dtAndreProjHvd = Landaro.DAL.DBProjbilagFunc.GetAll_TaskHoveder_By_Debitor(grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _BilagsNr);
                
                grid_proj_other.DataSource = _dtAndreProjHvd;
                // Tab 2 is enabled and captioned with the customer name when other documents
                // exist. With none, the caption gets a "(-)" prefix and the tab is disabled.
                if (_dtAndreProjHvd.Rows.Count > 0)
                {
                    if (is_project) tab_control_HVD.Tabs[2].Text = "Andre projekt ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                    else tab_control_HVD.Tabs[2].Text = "Andre arbejdsordre ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                    tab_control_HVD.Tabs[2].Enabled = true;
                }

                else
                {
                    if (is_project) tab_control_HVD.Tabs[2].Text = "(-) Andre projekt ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                    else tab_control_HVD.Tabs[2].Text = "(-) Andre arbejdsordre ( " + grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";
                    tab_control_HVD.Tabs[2].Enabled = false;
                }
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }

            #region project area
            // Task headers and budget are loaded in separate `try` blocks, so a failing task query
            // still lets the budget load.
            if (is_project)
            {
                // Load Task Data to Master Grid ####
                try
                {
                    _bsHead_task = new System.Windows.Forms.BindingSource();

                    // A `DataTable` can belong to only one `DataSet`, so the old table is removed
                    // from the previous set before a new set is created for the freshly loaded
                    // table.
                    if (_ds_task.Tables.Contains("ProjHVD_TMP"))
                    {
                        _ds_task.Tables.Remove("ProjHVD_TMP");
                        _ds_task.AcceptChanges();
                    }

                    _ds_task = new System.Data.DataSet();
                    grid_task_list.DataSource = null;
                    _dtHead_task = Landaro.DAL.DBProjbilagFunc.GetAll_proj_TaskHVD_TMP(_BilagsNr);
                    _ds_task.Tables.Add(_dtHead_task);
                    _ds_task.AcceptChanges();

                    // `DataMember` names the table inside the set, so this binding relies on the
                    // table returned by `GetAll_proj_TaskHVD_TMP` being named `ProjHVD_TMP`.
                    _bsHead_task.DataSource = _ds_task;
                    _bsHead_task.DataMember = "ProjHVD_TMP";
                    grid_task_list.SetDataBinding(_bsHead_task, "");
                    // Runs after the grid is bound to the new `BindingSource` and before
                    // `task_content_binding`, so the group box controls are cleared before that
                    // method runs.
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_task_Info);

                    task_content_binding();
                }
                catch (Exception uloadex)
                {
                    System.Windows.Forms.MessageBox.Show(uloadex.Message);
                }

                // Load ProjBudget Data to Master Grid ####
                try
                {
                    _bsBudget_proj = new System.Windows.Forms.BindingSource();

                    // Same replace pattern as the task data; here the budget table must be named
                    // `ProjBudget` for the `DataMember` below to resolve.
                    if (_ds_budget.Tables.Contains("ProjBudget"))
                    {
                        _ds_budget.Tables.Remove("ProjBudget");
                        _ds_budget.AcceptChanges();
                    }

                    _ds_budget = new System.Data.DataSet();
                    grid_proj_budget.DataSource = null;
                    _dtBudget_proj = Landaro.DAL.DBProjbilagFunc.GetAll_proj_ProjBudget(_BilagsNr);
                    _ds_budget.Tables.Add(_dtBudget_proj);
                    _ds_budget.AcceptChanges();

                    _bsBudget_proj.DataSource = _ds_budget;
                    _bsBudget_proj.DataMember = "ProjBudget";
                    // The budget grid and the status grid are bound to the same `BindingSource`,
                    // so they share one current position. The combo box is bound directly to the
                    // table and uses its `text` and `id` columns.
                    grid_proj_budget.SetDataBinding(_bsBudget_proj, "");
                    grid_Project_Status.SetDataBinding(_bsBudget_proj, "");
                    cb_proj_LinjeArter.DataSource = _dtBudget_proj;
                    cb_proj_LinjeArter.DisplayMember= "text";
                    cb_proj_LinjeArter.ValueMember = "id";
                }
                catch (Exception uloadex)
                {
                    System.Windows.Forms.MessageBox.Show(uloadex.Message);
                }
            }
            #endregion

            else if(!is_project)
            {
                int _ProjNr = 0;
                int.TryParse(grid_proj_list.ActiveRow.Cells["ProjNr"].Value.ToString(), out _ProjNr);
                if (_ProjNr != 0)
                {
                    _dtBudget_proj = Landaro.DAL.DBProjbilagFunc.GetAll_proj_ProjBudget(_ProjNr);
                    cb_proj_LinjeArter.DataSource = _dtBudget_proj;
                    cb_proj_LinjeArter.DisplayMember = "text";
                    cb_proj_LinjeArter.ValueMember = "id";
                    grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = false;
                }
                else
                {
                    grid_proj_lines.DisplayLayout.Bands[0].Columns["art_id"].Hidden = true;
                }
            }
        }

        /// <summary>
        /// Forwards to the shared column chooser helper with `grid_display`, the form name, the
        /// event arguments and the default layout stored in `df_grid_display` during the reset.
        /// </summary>
        private void grid_proj_list_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_proj_list, this.Name, e, df_grid_display);
        }

        #endregion grid_proj_list

    }
}
