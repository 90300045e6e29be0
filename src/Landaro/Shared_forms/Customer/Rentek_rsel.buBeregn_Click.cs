/*
 * Handlers for a form that computes interest and reminder codes for marked debtor rows and their
 * child Poster rows. Activating a debtor row sorts the unpaid amounts of its open, overdue lines
 * into five age bands counted from today, and shows the interest written by the current run. The
 * Beregn click walks every marked debtor and writes InterestAmount, LastInterestDate, ReminderCode
 * and LastReminder straight into the child rows. It sums the interest and one fee per debtor, then
 * locks the settings until reset_data reloads through GetData and reopens the controls. The
 * _runBefore flag blocks a second calculation until reset_data clears it, and calculating is set
 * during a run and cleared at the end of every click.
 */
namespace Landaro.Shared_forms.Customer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using ToolLib;
    using Infragistics.Shared;
    using Infragistics.Win.Misc;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinToolbars;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Fills the age-band totals for the debtor that just became current in _bsDebitor. Each
        /// open line due before today adds its unpaid amount (BelobRV minus UdlignetBelobRV) to one
        /// band, picked by how many days today lies past its due date: up to 30, 31 to 60, 61 to
        /// 90, 91 to 120, or more. Example: a line due 45 days ago with BelobRV 1000 and
        /// UdlignetBelobRV 400 adds 600 to tbSaldo31.
        /// </summary>
        private void gridDebitor_AfterRowActivate(object sender, EventArgs e)
        {
            DateTime over_date;
            DateTime over_90_date;
            DateTime over_120_date;
            DateTime over_121_date;
            double over_30_amount = 0;
            double over_30_60_amount = 0;
            double over_60_90_amount = 0;
            double over_90_120_amount = 0;
            double over_121_amount = 0;
            double debitorer_over_interest_amount = 0;

            tbDebitorRenteAll.Value = 0.00m;
            // Current is cast to DataRowView, and the lines come through the Rel_Debitor_Poster
            // relation, so only lines linked to this debtor row are counted.
            DataRow row = ((DataRowView) this._bsDebitor.Current).Row;
            int rowIndexDebitor = this._dsDebitor.Tables["Debitor"].Rows.IndexOf(row);
            DataRow[] posterRows = row.GetChildRows("Rel_Debitor_Poster");

            bool makeMe = false;

            // A missing or unparsable MakeThisDebitor value leaves makeMe false, which keeps this
            // debtor's interest figure at zero.
            bool.TryParse(row["MakeThisDebitor"].ToString(), out makeMe);

            DateTime _dtp_rente_rykke_date;
            // Round-tripping through the short date string keeps only the date part of the picker
            // value for the comparison with LastInterestDate below.
            DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out _dtp_rente_rykke_date);

            if (posterRows.Length == 0)
            {
            }
            else
            {
                foreach (DataRow opslag_row in posterRows)
                {
                    double amountDue = 0;
                    DateTime dt_Forfaldsdato;
                    // A line whose Forfaldsdato does not parse is aged from its Dato instead. If
                    // neither parses, the date stays at DateTime.MinValue, and an open line then
                    // lands in the oldest band.
                    if (!DateTime.TryParse(opslag_row["Forfaldsdato"].ToString(), out dt_Forfaldsdato))
                    {
                        DateTime.TryParse(opslag_row["Dato"].ToString(), out dt_Forfaldsdato);
                    }
                    // Band edges are inclusive. A line exactly 30 days past due still counts in
                    // the first band, and at 31 days it moves to the second.
                    over_date = dt_Forfaldsdato.AddDays(30);
                    over_90_date = dt_Forfaldsdato.AddDays(60);
                    over_120_date = dt_Forfaldsdato.AddDays(90);
                    over_121_date = dt_Forfaldsdato.AddDays(120);

                    DateTime dt_LastReminder;
                    if (!DateTime.TryParse(opslag_row["LastReminder"].ToString(), out dt_LastReminder))
                    {
                    }
                    if (dt_LastReminder == new DateTime(1, 1, 1, 0, 0, 0, 0))
                    {
                        dt_LastReminder = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                    }

                    DateTime dt_LastInterest;
                    if (!DateTime.TryParse(opslag_row["LastInterestDate"].ToString(), out dt_LastInterest))
                    {

                    }
                    // An empty or unparsable LastInterestDate becomes a fixed early fallback date,
                    // so such a line cannot match the picker date and adds no interest to the
                    // display.
                    if (dt_LastInterest == new DateTime(1, 1, 1, 0, 0, 0, 0))
                    {
                        dt_LastInterest = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                    }

                    bool trans_closed = false;
                    // An unparsable Closed value counts as open.
                    bool.TryParse(opslag_row["Closed"].ToString(), out trans_closed);

                    // Lines due today or later, and closed lines, are left out of every band and
                    // out of the interest sum.
                    if ((dt_Forfaldsdato < DateTime.Today) && (trans_closed == false))
                    {

                        // Interest is summed only after a calculation has run (Beregn disabled),
                        // only for a marked debtor, and only for lines whose LastInterestDate
                        // equals the chosen run date. The figure therefore reflects the interest
                        // written by that run and not earlier interest.
                        if (makeMe == true && buBeregn.Enabled == false && (_dtp_rente_rykke_date.ToShortDateString() == dt_LastInterest.ToShortDateString()))
                        {
                            double _InterestAmount = 0;
                            double.TryParse(opslag_row["InterestAmount"].ToString(), out _InterestAmount);
                            debitorer_over_interest_amount += _InterestAmount;
                        }


                        double cal_BelobRV = 0;
                        double.TryParse(opslag_row["BelobRV"].ToString(), out cal_BelobRV);
                        double cal_UdlignetBelobRV = 0;
                        double.TryParse(opslag_row["UdlignetBelobRV"].ToString(), out cal_UdlignetBelobRV);

                        // The amount is not filtered by sign, so a line whose UdlignetBelobRV
                        // exceeds BelobRV lowers its band total.
                        amountDue = cal_BelobRV - cal_UdlignetBelobRV;
                        if (DateTime.Today <= over_date)
                        {
                            over_30_amount = over_30_amount + amountDue;
                        }
                        else if (DateTime.Today <= over_90_date)
                        {
                            over_30_60_amount = over_30_60_amount + amountDue;
                        }
                        else if (DateTime.Today <= over_120_date)
                        {
                            over_60_90_amount = over_60_90_amount + amountDue;
                        }
                        else if (DateTime.Today <= over_121_date)
                        {
                            over_90_120_amount = over_90_120_amount + amountDue;
                        }
                        else
                        {
                            over_121_amount = over_121_amount + amountDue;
                        }
                    }
                }
            }
            tbSaldo30.Value = over_30_amount;
            tbSaldo31.Value = over_30_60_amount;
            tbSaldo61.Value = over_60_90_amount;
            tbSaldo91.Value = over_90_120_amount;
            tbSaldo120.Value = over_121_amount;
            // The total is the sum of the five bands, so it equals the unpaid sum of all overdue
            // open lines of this debtor.
            tbSaldoTotal.Value = over_30_amount + over_30_60_amount + over_60_90_amount + over_90_120_amount + over_121_amount;
            tbDebitorRenteAll.Value = debitorer_over_interest_amount;
        }
        /// <summary>
        /// Acts only when the grid has an active row whose index is not -1. It passes the clicked
        /// row to DoubleClickRow, then redraws the grid.
        /// </summary>
        private void gridDebitor_DoubleClickRow(Object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridDebitor.ActiveRow != null)
            {
                if (gridDebitor.ActiveRow.Index != -1)
                {
                    DoubleClickRow(e.Row);
                    gridDebitor.Refresh();
                }
            }
        }

        /// <summary>
        /// Treats a mouse release on a cell's check indicator like a double-click on the active
        /// row, so ticking the checkbox also goes through DoubleClickRow. LastElementEntered is the
        /// element under the pointer when the button is released.
        /// </summary>
        private void gridDebitor_MouseUp(object sender, MouseEventArgs e)
        {
            if (gridDebitor.ActiveRow != null)
            {
                if (gridDebitor.ActiveRow.Index != -1)
                {
                    UltraGrid ultraGrid = (UltraGrid)sender;
                    UIElement elementEnteredMouse = ultraGrid.DisplayLayout.UIElement.LastElementEntered;

                    if ((elementEnteredMouse is CheckIndicatorUIElement) &&
                          (elementEnteredMouse.GetContext(typeof(UltraGridCell)) is UltraGridCell))
                    {
                        DoubleClickRow(gridDebitor.ActiveRow);
                        gridDebitor.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Hands the debtor grid's column chooser to the shared helper with its display setting,
        /// the form name and the default layout.
        /// </summary>
        private void gridDebitor_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridDebitor, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Builds the line grid's layout. Every column is first hidden and given the shared filter
        /// and decimal settings, then a fixed list is unhidden and ordered by a position counter
        /// that grows by one per column.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _grid_column_index = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_grid_filter_props(band.Columns[i]);
                GridValues.amount_decimal_column(band.Columns[i]);
            }
            // The counter is bumped before the first column, so CalculatedThis takes visible
            // position 1 and each following column the next one.
            _grid_column_index++;
            // CalculatedThis and LineNote are added as unbound columns when the data source lacks
            // them. Every other column named below must already exist in the source.
            if (!band.Columns.Exists("CalculatedThis")) band.Columns.Add("CalculatedThis");
            band.Columns["CalculatedThis"].Style = ColumnStyle.CheckBox;
            band.Columns["CalculatedThis"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["CalculatedThis"].Header.Caption = "#";
            band.Columns["CalculatedThis"].CellActivation = Activation.AllowEdit;
            band.Columns["CalculatedThis"].DataType = typeof(bool);
            band.Columns["CalculatedThis"].Width = 40;
            band.Columns["CalculatedThis"].Header.VisiblePosition = _grid_column_index;
            band.Columns["CalculatedThis"].Hidden = false;
            band.Columns["CalculatedThis"].CellAppearance.TextHAlign = HAlign.Center;
            _grid_column_index++;

            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 60;
            band.Columns["Dato"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            // Only Dato gets an explicit date format and input mask.
            band.Columns["Dato"].Format = "dd-MM-yyyy";
            band.Columns["Dato"].MaskInput = "{date}";

            _grid_column_index++;
            band.Columns["Forfaldsdato"].Header.Caption = "Forfald";
            band.Columns["Forfaldsdato"].Width = 60;
            band.Columns["Forfaldsdato"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Forfaldsdato"].Hidden = false;
            band.Columns["Forfaldsdato"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            band.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = _grid_column_index;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            _grid_column_index++;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 200;
            band.Columns["Tekst"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            band.Columns["BelobRV"].Header.Caption = "Beløb";
            band.Columns["BelobRV"].Width = 70;
            band.Columns["BelobRV"].Header.VisiblePosition = _grid_column_index;
            band.Columns["BelobRV"].Hidden = false;
            band.Columns["BelobRV"].Format = "#,##0.00";
            band.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Center;

            _grid_column_index++;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 40;
            band.Columns["Valuta"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 40;
            band.Columns["Kurs"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].Format = "#,##0.00";
            band.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            band.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            band.Columns["TransAkt"].Width = 70;
            band.Columns["TransAkt"].Header.VisiblePosition = _grid_column_index;
            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Right;

            _grid_column_index++;
            band.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
            band.Columns["UdlignetBelobRV"].Width = 70;
            band.Columns["UdlignetBelobRV"].Header.VisiblePosition = _grid_column_index;
            band.Columns["UdlignetBelobRV"].Hidden = false;
            band.Columns["UdlignetBelobRV"].Format = "#,##0.00";
            band.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = HAlign.Center;

            _grid_column_index++;
            band.Columns["Closed"].Header.Caption = "Lukket";
            band.Columns["Closed"].Width = 70;
            band.Columns["Closed"].Header.VisiblePosition = _grid_column_index;
            band.Columns["Closed"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["Closed"].Hidden = false;
            band.Columns["Closed"].CellAppearance.TextHAlign = HAlign.Right;

            _grid_column_index++;
            band.Columns["ReminderCode"].Header.Caption = "Rykkerkode";
            band.Columns["ReminderCode"].Width = 70;
            band.Columns["ReminderCode"].Header.VisiblePosition = _grid_column_index;
            band.Columns["ReminderCode"].CellDisplayStyle = CellDisplayStyle.Default;
            band.Columns["ReminderCode"].Hidden = false;
            band.Columns["ReminderCode"].CellAppearance.TextHAlign = HAlign.Right;

            _grid_column_index++;
            band.Columns["LastReminder"].Header.Caption = "S.Rykker";
            band.Columns["LastReminder"].Width = 60;
            band.Columns["LastReminder"].Header.VisiblePosition = _grid_column_index;
            band.Columns["LastReminder"].Hidden = false;
            band.Columns["LastReminder"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            band.Columns["InterestAmount"].Style = ColumnStyle.Double;
            band.Columns["InterestAmount"].CellDisplayStyle = CellDisplayStyle.Default;
            band.Columns["InterestAmount"].Header.Caption = "Rente";
            band.Columns["InterestAmount"].CellActivation = Activation.AllowEdit;
            band.Columns["InterestAmount"].Width = 100;
            band.Columns["InterestAmount"].Header.VisiblePosition = _grid_column_index;
            band.Columns["InterestAmount"].Hidden = false;
            band.Columns["InterestAmount"].Format = "#,##0.00";
            band.Columns["InterestAmount"].CellAppearance.TextHAlign = HAlign.Center;

            _grid_column_index++;
            band.Columns["LastInterestDate"].Header.Caption = "S.Rente";
            band.Columns["LastInterestDate"].Width = 60;
            band.Columns["LastInterestDate"].Header.VisiblePosition = _grid_column_index;
            band.Columns["LastInterestDate"].Hidden = false;
            band.Columns["LastInterestDate"].CellAppearance.TextHAlign = HAlign.Left;

            _grid_column_index++;
            // LineNote is shown as an edit-button cell holding a string.
            if (!band.Columns.Exists("LineNote")) band.Columns.Add("LineNote");
            band.Columns["LineNote"].Header.Caption = "Note";
            band.Columns["LineNote"].Style = ColumnStyle.EditButton;
            band.Columns["LineNote"].DataType = typeof(string);
            band.Columns["LineNote"].Hidden = false;
            band.Columns["LineNote"].Header.VisiblePosition = _grid_column_index;
            band.Columns["LineNote"].Width = 100;
            band.Columns["LineNote"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["LineNote"].CellActivation = Activation.AllowEdit;


            // visible_columns and stored_columns list the same sixteen columns in the same order
            // as the positions set above. Keep all three in step when a column is added or moved.
            List<string> visible_columns = new List<string>
          {

             "CalculatedThis",
             "Dato"
             ,"Forfaldsdato"
             ,"BilagsNr"
             ,"Tekst"
             ,"BelobRV"
             ,"Valuta"
             ,"Kurs"
             , "TransAkt"
             , "UdlignetBelobRV"
              ,"Closed"
             ,"ReminderCode"
             ,"LastReminder"
             ,"InterestAmount"
             ,"LastInterestDate"
             ,"LineNote"
         };

            List<string> stored_columns = new List<string>
          {

             "CalculatedThis",
             "Dato"
             ,"Forfaldsdato"
             ,"BilagsNr"
             ,"Tekst"
             ,"BelobRV"
             ,"Valuta"
             ,"Kurs"
             , "TransAkt"
             , "UdlignetBelobRV"
              ,"Closed"
             ,"ReminderCode"
             ,"LastReminder"
             ,"InterestAmount"
             ,"LastInterestDate"
             ,"LineNote"
         };

            // Hands both lists to the shared helper, then sets the grid overrides with row
            // selection on click and all columns resized to fit.
            ultragrid.set_grid_column_default_settings(band, stored_columns, visible_columns);
            ultragrid.set_grid_override_settings(gridPoster, true, true, true, true, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);

            // The default layout is read after the coded column setup but before sel_displaylayout
            // applies the layout stored under the form name. df_grid_display_lines thus holds the
            // coded layout, which the column chooser handler receives.
            df_grid_display_lines = ultragrid.get_displaylayout(gridPoster);
            ultragrid.sel_displaylayout(gridPoster, this.Name);
        }

        /// <summary>
        /// Same column chooser hook as the debtor grid, using the line grid's display setting and
        /// default layout.
        /// </summary>
        private void gridPoster_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, gridPoster, this.Name, e, df_grid_display_lines);
        }

        /// <summary>
        /// Runs the interest and reminder calculation over every marked debtor and moves the form
        /// into its calculated state. An empty run resets the form instead. When no calculation
        /// ran, the click ends with a message about what is missing.
        /// </summary>
        private void buBeregn_Click(object sender, EventArgs e)
        {
            bool atLeastOneSelected = false;
            bool calculationDone = false;
            // Each TryParse overwrites the flag, so it ends true only when the loop breaks on a
            // debtor whose MakeThisDebitor parses as true.
            foreach (System.Data.DataRow debitor in _dtDebitor.Rows)
            {
                bool.TryParse(debitor["MakeThisDebitor"].ToString(), out atLeastOneSelected);
                if (atLeastOneSelected) break;
            }
            // With nothing marked, the active debtor row is passed to DoubleClickRow and counted
            // as selected, so a single row can be calculated without marking it first.
            if (!atLeastOneSelected)
            {
                if (gridDebitor.ActiveRow != null)
                {
                    if (gridDebitor.ActiveRow.Index != -1)
                    {
                        DoubleClickRow(gridDebitor.ActiveRow);
                        gridDebitor.Refresh();
                        atLeastOneSelected = true;
                    }
                }
            }
            if (atLeastOneSelected)
            {
                // While _runBefore is still set, a further click calculates nothing until
                // reset_data clears the flag. With neither Rykker nor Rente checked, the click
                // skips straight to the messages at the end.
                if (!_runBefore)
                {
                    if (cbRykker.CheckState == CheckState.Checked || cbRente.CheckState == CheckState.Checked)
                    {
                        calculating = true;

                        _remienderCodesToRun = 0;
                        // cbRunThisRykkerKode holds the target reminder code. A value that does
                        // not parse gives 0.
                        int.TryParse(cbRunThisRykkerKode.Value.ToString(), out _remienderCodesToRun);

                        DateTime _dtp_rente_rykke_date = DateTime.Today;
                        // This date-only copy is the end of each interest period. The comparisons
                        // below use the picker's full DateTime instead.
                        DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out _dtp_rente_rykke_date);



                        decimal _ReminderGebyrAmount_over = 0.00m;
                        decimal _ReminderGebyrAmount_Debitor = 0.00m;
                        decimal _ReminderInterestAmount_Debitor = 0.00m;
                        int debitor_row_index = -1;
                        bool SelectedReminderCodeForDebitor = false;

                        // Both checkbox states are saved so they can be put back after an empty
                        // run or one with no debtor.
                        CheckState cbRente_state_on_startup = cbRente.CheckState;
                        CheckState cbRykker_state_on_startup = cbRykker.CheckState;

                        this.gridPoster.Refresh();

                        foreach (System.Data.DataRow debitor in _dtDebitor.Rows)
                        {
                            // Captured so the row can be re-selected after the loop. The active
                            // row is cleared just below, so later passes find no active row and
                            // the index from the first pass stands.
                            if (gridDebitor.ActiveRow != null)
                            {
                                debitor_row_index = gridDebitor.ActiveRow.Index;
                            }
                            _ReminderGebyrAmount_Debitor = 0.00m;
                            // The fee is read only when Rykker is checked, so otherwise each
                            // debtor's fee stays zero.
                            if (cbRykker.CheckState == CheckState.Checked)
                            {
                                decimal.TryParse(tbRenteGebyr.Value.ToString(), out _ReminderGebyrAmount_Debitor);
                            }
                            gridDebitor.ActiveRow = null;
                            gridDebitor.Selected.Rows.Clear();

                            bool isCounting = false;
                            bool.TryParse(debitor["MakeThisDebitor"].ToString(), out isCounting);
                            if (isCounting == true)
                            {
                                // _runBefore turns true as soon as one marked debtor is reached,
                                // even if none of its lines end up calculated.
                                _runBefore = true;
                                DataRow[] posterRows = debitor.GetChildRows("Rel_Debitor_Poster");

                                if (posterRows.Length > 0)
                                {
                                    InterestMethod _interestMethod = new InterestMethod();
                                    // The method comes from the combo text, matched through the
                                    // enum's description. This replaces the instance created on
                                    // the line above.
                                    _interestMethod = SystemEnums.GetEnumFromDescription<InterestMethod>(cbRenteMetode.Text);
                                    decimal _ReminderGebyrAmount_ThisDebitor = 0.00m;
                                    //Debitor rente bilag
                                    decimal debitorInterestBilagAmount = 0.00m;
                                    decimal amountDue = 0.00m;

                                    decimal cal_RenteSats = 0.00m;
                                    decimal.TryParse(tbRenteSats.Value.ToString(), out cal_RenteSats);


                                    // Tracks whether any line of this debtor received interest or
                                    // a new reminder code.
                                    bool isCalculated = false;

                                    //Loop trough debitor bilag
                                    foreach (System.Data.DataRow opslag_row in posterRows)
                                    {
                                        amountDue = 0.00m;

                                        DateTime _transdato;
                                        DateTime.TryParse(opslag_row["Dato"].ToString(), out _transdato);

                                        DateTime dt_Forfaldsdato;
                                        DateTime.TryParse(opslag_row["Forfaldsdato"].ToString(), out dt_Forfaldsdato);
                                        // A missing or unparsable Forfaldsdato falls back to the
                                        // line's Dato.
                                        if (dt_Forfaldsdato == new DateTime(1, 1, 1, 0, 0, 0, 0))
                                        {
                                            dt_Forfaldsdato = _transdato;
                                        }


                                        int _arut_id = 0;
                                        // An empty or unparsable ReminderCode counts as 0, so such
                                        // a line matches a chosen code of 1.
                                        int.TryParse(opslag_row["ReminderCode"].ToString(), out _arut_id);

                                        int _CountDaysBetweenInterests = 0;
                                        int.TryParse(tbCountDays.Value.ToString(), out _CountDaysBetweenInterests);

                                        DateTime dt_LastInterest;
                                        DateTime.TryParse(opslag_row["LastInterestDate"].ToString(), out dt_LastInterest);
                                        if (dt_LastInterest == new DateTime(1, 1, 1, 0, 0, 0, 0))
                                        {
                                            dt_LastInterest = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                        }

                                        // Interest is due only when the run date is at least one
                                        // day after LastInterestDate. A second run on the same
                                        // date therefore skips lines it has already done.
                                        DateTime over_Interest_Date = dt_LastInterest.AddDays(1);

                                        DateTime dt_LastReminder;
                                        DateTime.TryParse(opslag_row["LastReminder"].ToString(), out dt_LastReminder);
                                        if (dt_LastReminder == new DateTime(1, 1, 1, 0, 0, 0, 0))
                                        {
                                            dt_LastReminder = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                        }
                                        // Reminders are spaced by tbCountDays. Example: with
                                        // tbCountDays 14, a line reminded 10 days before the run
                                        // date is too early and keeps its code.
                                        DateTime over_Reminder_Date = dt_LastReminder.AddDays(_CountDaysBetweenInterests);

                                        bool trans_closed = false;
                                        bool.TryParse(opslag_row["Closed"].ToString(), out trans_closed);

                                        // Because && binds tighter than ||, a line qualifies when
                                        // it is due before the run date and open, and either
                                        // Rykker is unchecked or its ReminderCode is exactly one
                                        // below the chosen code. Example: with Rykker checked and
                                        // code 2 chosen, only lines at code 1 qualify. With Rykker
                                        // unchecked, every overdue open line qualifies for
                                        // interest.
                                        if ((dt_Forfaldsdato < dtp_rente_rykke_date.DateTime) && (trans_closed == false) && ((cbRykker.CheckState == CheckState.Unchecked)) ||
                                            (dt_Forfaldsdato < dtp_rente_rykke_date.DateTime) && (trans_closed == false) && (cbRykker.CheckState == CheckState.Checked) && (_arut_id + 1 == _remienderCodesToRun))
                                        {
                                            decimal cal_BelobRV = 0.00m;
                                            decimal.TryParse(opslag_row["BelobRV"].ToString(), out cal_BelobRV);
                                            decimal cal_UdlignetBelobRV = 0.00m;
                                            decimal.TryParse(opslag_row["UdlignetBelobRV"].ToString(), out cal_UdlignetBelobRV);

                                            decimal cal_InterestRV = 0.00m;
                                            decimal.TryParse(opslag_row["InterestAmount"].ToString(), out cal_InterestRV);

                                            // Lines with a zero or negative remainder get neither
                                            // interest nor a reminder.
                                            amountDue = cal_BelobRV - cal_UdlignetBelobRV;

                                            if (amountDue > decimal.Zero)
                                            {
                                                //renteBeregning
                                                if (cbRente.CheckState == CheckState.Checked && over_Interest_Date <= dtp_rente_rykke_date.DateTime)
                                                {
                                                    // The interest period starts at the latest of
                                                    // Forfaldsdato, Dato and LastInterestDate. Example:
                                                    // a line dated the 5th, due the 10th, with interest
                                                    // last run on the 20th, starts on the 20th.
                                                    DateTime debitorRenteRow_start_date = dt_Forfaldsdato;
                                                    if (debitorRenteRow_start_date < _transdato)
                                                    {
                                                        debitorRenteRow_start_date = _transdato;
                                                    }
                                                    if (dt_LastInterest > debitorRenteRow_start_date)
                                                    {
                                                        debitorRenteRow_start_date = dt_LastInterest;
                                                    }
                                                    // The unpaid amount, the existing interest, the rate
                                                    // from tbRenteSats, the start, the end and the
                                                    // method go to CalculateInterestAmount. The result
                                                    // is rounded to two decimals with halves away from
                                                    // zero, so 12.345 becomes 12.35.
                                                    decimal debitorRenteRow = BusinessLogic.BookingFuncs.CalculateInterestAmount(amountDue, cal_InterestRV, cal_RenteSats, debitorRenteRow_start_date, _dtp_rente_rykke_date, _interestMethod);
                                                    debitorRenteRow = Math.Round(debitorRenteRow, 2, MidpointRounding.AwayFromZero);

                                                    debitorInterestBilagAmount += debitorRenteRow;
                                                    // InterestAmount is overwritten with this run's
                                                    // figure, not added to. LastInterestDate gets the
                                                    // run date, which is the value the row-activation
                                                    // handler matches to show this run's interest.
                                                    opslag_row["InterestAmount"] = debitorRenteRow;
                                                    opslag_row["LastInterestDate"] = dtp_rente_rykke_date.DateTime.Date;
                                                    isCalculated = true;
                                                }

                                                // Repeats the outer reminder test and also requires
                                                // the tbCountDays spacing since LastReminder.
                                                if (dt_Forfaldsdato < dtp_rente_rykke_date.DateTime && (trans_closed == false) &&
                                                    (_arut_id + 1 == _remienderCodesToRun) && (cbRykker.CheckState == CheckState.Checked) &&
                                                    over_Reminder_Date <= dtp_rente_rykke_date.DateTime)
                                                {
                                                    // The fee counts once per debtor. The first advanced
                                                    // line copies the fee into
                                                    // _ReminderGebyrAmount_ThisDebitor and adds it to
                                                    // the total, and later lines see a non-zero value
                                                    // and skip. Example: with a fee of 100, three
                                                    // advanced lines add 100 once.
                                                    if (_ReminderGebyrAmount_ThisDebitor == decimal.Zero)
                                                    {
                                                        _ReminderGebyrAmount_ThisDebitor = _ReminderGebyrAmount_Debitor;
                                                        _ReminderGebyrAmount_over = _ReminderGebyrAmount_over + _ReminderGebyrAmount_ThisDebitor;
                                                    }
                                                    int reminderID = 0;
                                                    int.TryParse(opslag_row["ReminderCode"].ToString(), out reminderID);
                                                    // The code rises by one, so a line at code 1 with
                                                    // code 2 chosen ends at 2 and no longer matches that
                                                    // chosen code.
                                                    reminderID = reminderID + 1;

                                                    opslag_row["ReminderCode"] = reminderID;
                                                    opslag_row["LastReminder"] = dtp_rente_rykke_date.DateTime.Date;
                                                    isCalculated = true;
                                                    SelectedReminderCodeForDebitor = true;
                                                }
                                            }
                                        }
                                    }
                                    // A marked debtor with no calculated line is unmarked.
                                    if (!isCalculated) debitor["MakeThisDebitor"] = false;

                                    // The interest total accumulates across all debtors of the
                                    // run.
                                    _ReminderInterestAmount_Debitor = _ReminderInterestAmount_Debitor + debitorInterestBilagAmount;
                                }
                            }
                        }
                        // A false flag here means no marked debtor was met during the loop.
                        if (_runBefore)
                        {
                            // The interest total is shown only when Rente is checked. The fee
                            // total is always written.
                            if (cbRente.Checked == true)
                            {
                                tbRenteOverAll.Value = _ReminderInterestAmount_Debitor;
                            }
                            else
                            {
                                tbRenteOverAll.Value = 0.00m;
                            }
                            tbGebyrOverAll.Value = _ReminderGebyrAmount_over;

                            // A result locks the form: Beregn and the mark buttons are disabled,
                            // Reset and Godkend are enabled, and the three setting groups get an
                            // empty string where reset_data passes "enable". A run that only
                            // advanced reminder codes with a zero fee still counts as a result.
                            if (_ReminderGebyrAmount_over + _ReminderInterestAmount_Debitor > decimal.Zero || SelectedReminderCodeForDebitor)
                            {
                                buBeregn.Enabled = false;
                                buReset.Enabled = true;
                                buGodkend.Enabled = true;
                                buMarkAllFrom.Enabled = false;
                                buUnmarkAllFrom.Enabled = false;
                                DbFunctionsAll.SetMemGroupEnable(gb_interest, "");
                                DbFunctionsAll.SetMemGroupEnable(gb_reminder, "");
                                DbFunctionsAll.SetMemGroupEnable(gb_various, "");
                            }
                            else
                            {
                                // When nothing was found, reset_data(true) reloads through GetData
                                // and the checkboxes return to their starting states.
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Beregn Rente/Rykker", "Der blev ikke fundet nogen bilags ud fra de valgte indstillinger", "Beregn", "RenteKørsel", new System.Drawing.Size(300, 200));
                                reset_data(true);
                                cbRente.CheckState = cbRente_state_on_startup;
                                cbRykker.CheckState = cbRykker_state_on_startup;
                            }
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Beregn Rente/Rykker", "Ingen debitor er valgt?" + Environment.NewLine + "Vælg en debitor og prøv igen!", "Beregn", "RenteKørsel", new System.Drawing.Size(300, 200));
                            cbRente.CheckState = cbRente_state_on_startup;
                            cbRykker.CheckState = cbRykker_state_on_startup;

                        }
                        // Commits pending grid edits, then re-activates and selects the row that
                        // was active at the start, if there was one.
                        gridDebitor.UpdateData();
                        if (debitor_row_index > -1)
                        {
                            gridDebitor.Rows[debitor_row_index].Activate();
                            gridDebitor.Rows[debitor_row_index].Selected = true;
                        }
                        // Both flags are set even when the run found nothing or no debtor was
                        // marked.
                        this.calculated = true;
                        calculationDone = true;
                    }
                }
            }
            // With both checkboxes unchecked the first message wins; otherwise one appears only
            // when no debtor was selected. A pending earlier run with valid settings shows no
            // message.
            if (!calculationDone)
            {
                if (cbRykker.CheckState == CheckState.Unchecked && cbRente.CheckState == CheckState.Unchecked)
                {
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Beregn Rente/Rykker", "Der mangler at blive valgt om der skal køres rente eller rykker " + Environment.NewLine + "Vælg en af funktionerne og prøv igen!", "Beregn", "RenteKørsel", new System.Drawing.Size(300, 200));
                }
                else if (!atLeastOneSelected)
                {
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Beregn Rente/Rykker", "Der mangler at blive valgt debitor fra listen.", "Beregn", "RenteKørsel", new System.Drawing.Size(300, 200));
                }
            }
            // Cleared on every path through the click.
            calculating = false;
        }

        /// <summary>
        /// Always reloads, because it passes true to reset_data.
        /// </summary>
        private void buReset_Click(object sender, EventArgs e)
        {
            reset_data(true);
        }

        /// <summary>
        /// Returns the form to its state before a calculation. With run_GetData true the data is
        /// first reloaded through GetData, and then the flags, totals and buttons are reset.
        /// </summary>
        private void reset_data(bool run_GetData)
        {
            if (run_GetData == true)
            {
                GetData("Nulstiller beregning.");
            }
            // Clearing _runBefore lets the next Beregn click calculate again.
            _runBefore = false;
            buBeregn.Enabled = true;
            buReset.Enabled = false;
            buGodkend.Enabled = false;
            tbRenteOverAll.Value = 0.00m;
            tbGebyrOverAll.Value = 0.00m;
            calculating = false;
            this.calculated = false;


            buMarkAllFrom.Enabled = true;
            buUnmarkAllFrom.Enabled = true;
            // The three setting groups receive "enable", the opposite of the empty string passed
            // after a calculation.
            DbFunctionsAll.SetMemGroupEnable(gb_interest, "enable");
            DbFunctionsAll.SetMemGroupEnable(gb_reminder, "enable");
            DbFunctionsAll.SetMemGroupEnable(gb_various, "enable");
        }
    }
}
