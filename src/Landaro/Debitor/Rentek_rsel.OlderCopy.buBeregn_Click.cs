/*
 * Supports an interest and reminder run over debtor accounts. Activating a debtor row ages that
 * debtor's open posts into five overdue buckets. Clicking a debtor row or its checkbox passes the
 * row to DoubleClickRow. The calculate button walks every marked debtor's posts and writes new
 * interest amounts, interest dates, reminder codes and reminder dates back into the post rows,
 * then locks the settings until reset_data unlocks them. CreateFakturaRente turns a fee and the
 * per-post interest into invoice lines and creates the invoice inside a tracked transaction. The
 * flags _runBefore, calculating and calculated, and the enabled state of buBeregn, carry the run's
 * state between these handlers.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using SplashScreen;
using Landaro.Debitor;

namespace Landaro.Debitor
{
	public partial class Rentekørsel : Form
	{

    /// <summary>
    /// Recomputes the aging panel for the debtor that is current in _bsDebitor. Each open, overdue
    /// post adds its remaining amount to one bucket by days past due: up to 30, up to 60, up to 90,
    /// up to 120, then beyond. Example: due 10 Jan and today 25 Feb gives date30 = 9 Feb (passed)
    /// and date31 = 11 Mar (not passed), so the post lands in saldo31.
    /// </summary>
    private void gridDebitor_AfterRowActivate(object sender, System.EventArgs e)
    {
      DateTime date30;
      DateTime date31;
      DateTime date61;
      DateTime date91;
      DateTime date120;
      double saldo30 = 0.00;
      double saldo31 = 0.00;
      double saldo61 = 0.00;
      double saldo91 = 0.00;
      double saldo120 = 0.00;
      double saldo = 0.00;

      tbDebitorRenteAll.Value = new decimal(0, 0, 0, false, 2);

      // The debtor is taken from the binding source's current item, then located by index in the
      // Debitor table.
      DataRow drSelectedDebitor = ((DataRowView)_bsDebitor.Current).Row;
      int int_current_row = _dsDebitor.Tables["Debitor"].Rows.IndexOf(drSelectedDebitor);

      DataRow[] drChilds = drSelectedDebitor.GetChildRows("Rel_Debitor_Poster");

      bool MakeThisDebitorToRun = false;
      // Parsing the cell's text means a DBNull or non-boolean value leaves the debtor treated as
      // unmarked.
      bool.TryParse(drSelectedDebitor["MakeThisDebitor"].ToString(), out MakeThisDebitorToRun);

      DateTime date_at_Creator;
      // Going through the short date string drops the picker's time of day, so the later
      // comparison matches calendar dates only; a failed parse leaves DateTime.MinValue.
      DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out date_at_Creator);
      if (drChilds.Length > 0)
      {
        DataTable dt = new DataTable();
        dt = drChilds.CopyToDataTable();

        foreach (DataRow dr in drChilds)
        {
          double rest_amount = 0.00d;
          DateTime tmpDate;
          // An unparseable due date leaves DateTime.MinValue, which is before today, so such a
          // post falls into the beyond-120 bucket unless it is closed.
          DateTime.TryParse(dr["Forfaldsdato"].ToString(), out tmpDate);
          date30 = tmpDate.AddDays(30.00d);
          date31 = tmpDate.AddDays(60.00d);
          date61 = tmpDate.AddDays(90.00d);
          date91 = tmpDate.AddDays(120.00d);
          date120 = tmpDate.AddDays(121.00d);

          DateTime date_LastRemainder;
          DateTime.TryParse(dr["LastReminder"].ToString(), out date_LastRemainder);
          // A missing or unparseable last-reminder date comes back as DateTime.MinValue and is
          // replaced by 1 Jan 2001, a fixed early date.
          if (date_LastRemainder == new DateTime(1, 1, 1, 0, 0, 0, 0)) date_LastRemainder = new DateTime(2001, 1, 1, 0, 0, 0, 0);
          int addDay = 0;
          int.TryParse(tbCountDays.Value.ToString(), out addDay);
          DateTime reminder_date = date_LastRemainder.AddDays(addDay);

          DateTime date_LastInterest;
          DateTime.TryParse(dr["LastInterestDate"].ToString(), out date_LastInterest);
          if (date_LastInterest == new DateTime(1, 1, 1, 0, 0, 0, 0)) date_LastInterest = new DateTime(2001, 1, 1, 0, 0, 0, 0);
          addDay = 0;
          int.TryParse(tbCountDays.Value.ToString(), out addDay);
          DateTime interest_date = date_LastInterest.AddDays(addDay);

          bool _ACloseThis = false;
          bool.TryParse(dr["Closed"].ToString(), out _ACloseThis);

          // Only posts already past due today and not closed count; all others contribute neither
          // to a bucket nor to the interest total.
          if (tmpDate < DateTime.Today && _ACloseThis == false)
          {
            // buBeregn is disabled only after a productive calculation. In that state a marked
            // debtor shows the interest from posts whose last interest date equals the run date,
            // which buBeregn_Click writes when it charges interest.
            if (MakeThisDebitorToRun && buBeregn.Enabled == false)
            {
              // We must have the date in the right format so we can check for all posts afterwards
              if (date_at_Creator.ToShortDateString() == date_LastInterest.ToShortDateString())
              {
                double tmpAmount = 0.00;
                double.TryParse(dr["InterestAmount"].ToString(), out tmpAmount);
                saldo += tmpAmount;
              }
            }

            double.TryParse(dr["BelobRV"].ToString(), out double _amount);
            double.TryParse(dr["UdlignetBelobRV"].ToString(), out double _udlign);
            // The remainder can be negative for an over-settled post, and then it lowers its
            // bucket.
            rest_amount = _amount - _udlign;


            // The checks run from the nearest threshold outward, so each post lands in exactly one
            // bucket: the first one whose upper date today has not yet passed.
            if (DateTime.Today <= date30)
            {
              saldo30 += rest_amount;
            }
            else
            {
              if (DateTime.Today <= date31)
              {
                saldo31 += rest_amount;
              }
              else
              {
                if (DateTime.Today <= date61)
                {
                  saldo61 += rest_amount;
                }
                else
                {
                  if (DateTime.Today <= date91)
                  {
                    saldo91 += rest_amount;
                  }
                  else
                  {
                    saldo120 += rest_amount;
                  }
                }
              }
            }
          }
        }
      }

      tbSaldo30.Value = saldo30;
      tbSaldo31.Value = saldo31;
      tbSaldo61.Value = saldo61;
      tbSaldo91.Value = saldo91;
      tbSaldo120.Value = saldo120;
      // The total is the sum of the five buckets, recomputed here rather than kept separately.
      tbSaldoTotal.Value = (saldo30 + saldo31 + saldo61 + saldo91 + saldo120);
      tbDebitorRenteAll.Value = saldo;
    }

    /// <summary>
    /// Passes the double-clicked row to DoubleClickRow and repaints. The guard tests the active
    /// row, not e.Row, so nothing happens when no row is active.
    /// </summary>
    private void gridDebitor_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      if (gridDebitor.ActiveRow == null || gridDebitor.ActiveRow.Index == -1)
      {
        // Nothing to do
      }
      else
      {
        DoubleClickRow(e.Row);
        gridDebitor.Refresh();
      }

    }

    /// <summary>
    /// Treats a click that ends on a cell's check indicator like a double-click, using the active
    /// row. The last element entered is used to find what was clicked; clicks anywhere else are
    /// ignored.
    /// </summary>
    private void gridDebitor_MouseUp(object sender, MouseEventArgs e)
    {
      if (gridDebitor.ActiveRow == null || gridDebitor.ActiveRow.Index == -1)
      {
        // Nothing to do
      }
      else
      {
        UltraGrid grid = (UltraGrid)sender;
        UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
        if (element is CheckIndicatorUIElement)
        {
          UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
          if (cell != null)
          {
            DoubleClickRow(gridDebitor.ActiveRow);
            gridDebitor.Refresh();
          }
        }
      }
    }

    /// <summary>
    /// Lays out the posts grid. Every band-0 column is hidden first, then the wanted columns are
    /// shown in the order below, with column_count giving each one its VisiblePosition starting at
    /// 1.
    /// </summary>
    private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int column_count = 0;

      UltraGridBand band0 = e.Layout.Bands[0];
      for (int i = 0; i <= band0.Columns.Count - 1; i++)
      {
        band0.Columns[i].Hidden = true;
        // GridFilter.@default is assigned each column in turn, so after the loop it holds band 0's
        // last column.
        GridFilter.@default = band0.Columns[i];
      }

      // Checkbox
      column_count = column_count + 1;
      // CalculatedThis is added as an unbound column when the post data has none. It is shown as a
      // disabled boolean, so the user can see it but not tick it.
      if (!band0.Columns.Exists("CalculatedThis")) band0.Columns.Add("CalculatedThis");
      band0.Columns["CalculatedThis"].Style = ColumnStyle.Default;
      band0.Columns["CalculatedThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      band0.Columns["CalculatedThis"].Header.Caption = "#";
      band0.Columns["CalculatedThis"].CellActivation = Activation.Disabled;
      band0.Columns["CalculatedThis"].DataType = typeof(bool);
      band0.Columns["CalculatedThis"].Width = 40;
      band0.Columns["CalculatedThis"].Header.VisiblePosition = column_count;
      band0.Columns["CalculatedThis"].Hidden = false;
      band0.Columns["CalculatedThis"].CellAppearance.TextHAlign = HAlign.Center;


      // Dato
      column_count = column_count + 1;
      // From here on the columns are looked up by name, so the post table is expected to supply
      // each of these names.
      band0.Columns["Dato"].Header.Caption = "Dato";
      band0.Columns["Dato"].Width = 60;
      band0.Columns["Dato"].Header.VisiblePosition = column_count;
      band0.Columns["Dato"].Hidden = false;
      band0.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;

      // Forfald
      column_count = column_count + 1;
      band0.Columns["Forfaldsdato"].Header.Caption = "Forfald";
      band0.Columns["Forfaldsdato"].Width = 60;
      band0.Columns["Forfaldsdato"].Header.VisiblePosition = column_count;
      band0.Columns["Forfaldsdato"].Hidden = false;
      band0.Columns["Forfaldsdato"].CellAppearance.TextHAlign = HAlign.Left;

      // BilagsNr
      column_count = column_count + 1;
      band0.Columns["BilagsNr"].Header.Caption = "BilagsNr";
      band0.Columns["BilagsNr"].Width = 60;
      band0.Columns["BilagsNr"].Header.VisiblePosition = column_count;
      band0.Columns["BilagsNr"].Hidden = false;
      band0.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

      // Tekst
      column_count = column_count + 1;
      band0.Columns["Tekst"].Header.Caption = "Tekst";
      band0.Columns["Tekst"].Width = 200;
      band0.Columns["Tekst"].Header.VisiblePosition = column_count;
      band0.Columns["Tekst"].Hidden = false;
      band0.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

      // Beløb i RV
      column_count = column_count + 1;
      band0.Columns["BelobRV"].Header.Caption = "Beløb";
      band0.Columns["BelobRV"].Width = 70;
      band0.Columns["BelobRV"].Header.VisiblePosition = column_count;
      band0.Columns["BelobRV"].Hidden = false;
      // "#,##0.00" shows thousands separators and two decimals, for example 12345.5 as 12,345.50.
      band0.Columns["BelobRV"].Format = "#,##0.00";
      band0.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Center;

      // Valutakode
      column_count = column_count + 1;
      band0.Columns["Valuta"].Header.Caption = "Valuta";
      band0.Columns["Valuta"].Width = 40;
      band0.Columns["Valuta"].Header.VisiblePosition = column_count;
      band0.Columns["Valuta"].Hidden = false;
      band0.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

      // Kurs
      column_count = column_count + 1;
      band0.Columns["Kurs"].Header.Caption = "Kurs";
      band0.Columns["Kurs"].Width = 40;
      band0.Columns["Kurs"].Header.VisiblePosition = column_count;
      band0.Columns["Kurs"].Hidden = false;
      band0.Columns["Kurs"].Format = "#,##0.00";
      band0.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Left;

      // Transaktionsnr
      column_count = column_count + 1;
      band0.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
      band0.Columns["TransAkt"].Width = 70;
      band0.Columns["TransAkt"].Header.VisiblePosition = column_count;
      band0.Columns["TransAkt"].Hidden = false;
      band0.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Right;

      // UdlignetBelobRV
      column_count = column_count + 1;
      band0.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
      band0.Columns["UdlignetBelobRV"].Width = 70;
      band0.Columns["UdlignetBelobRV"].Header.VisiblePosition = column_count;
      band0.Columns["UdlignetBelobRV"].Hidden = false;
      band0.Columns["UdlignetBelobRV"].Format = "#,##0.00";
      band0.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = HAlign.Center;

      // Lukket
      column_count = column_count + 1;
      band0.Columns["Closed"].Header.Caption = "Lukket";
      band0.Columns["Closed"].Width = 70;
      band0.Columns["Closed"].Header.VisiblePosition = column_count;
      band0.Columns["Closed"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      band0.Columns["Closed"].Hidden = false;
      band0.Columns["Closed"].CellAppearance.TextHAlign = HAlign.Right;

      // Rykkerkode
      column_count = column_count + 1;
      band0.Columns["ReminderCode"].Header.Caption = "Rykkerkode";
      band0.Columns["ReminderCode"].Width = 70;
      band0.Columns["ReminderCode"].Header.VisiblePosition = column_count;
      band0.Columns["ReminderCode"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      band0.Columns["ReminderCode"].Hidden = false;
      band0.Columns["ReminderCode"].CellAppearance.TextHAlign = HAlign.Right;

      // Dato Sidste rykker
      column_count = column_count + 1;
      band0.Columns["LastReminder"].Header.Caption = "S.Rykker";
      band0.Columns["LastReminder"].Width = 60;
      band0.Columns["LastReminder"].Header.VisiblePosition = column_count;
      band0.Columns["LastReminder"].Hidden = false;
      band0.Columns["LastReminder"].CellAppearance.TextHAlign = HAlign.Left;

      // Rente
      column_count = column_count + 1;
      // Interest is disabled for editing because buBeregn_Click writes this value.
      band0.Columns["InterestAmount"].Style = ColumnStyle.Default;
      band0.Columns["InterestAmount"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
      band0.Columns["InterestAmount"].Header.Caption = "Rente";
      band0.Columns["InterestAmount"].CellActivation = Activation.Disabled;
      band0.Columns["InterestAmount"].Width = 100;
      band0.Columns["InterestAmount"].Header.VisiblePosition = column_count;
      band0.Columns["InterestAmount"].Hidden = false;
      band0.Columns["InterestAmount"].Format = "#,##0.00";
      band0.Columns["InterestAmount"].CellAppearance.TextHAlign = HAlign.Center;

      // Dato Sidste rente
      column_count = column_count + 1;
      band0.Columns["LastInterestDate"].Header.Caption = "S.Rente";
      band0.Columns["LastInterestDate"].Width = 60;
      band0.Columns["LastInterestDate"].Header.VisiblePosition = column_count;
      band0.Columns["LastInterestDate"].Hidden = false;
      band0.Columns["LastInterestDate"].CellAppearance.TextHAlign = HAlign.Left;

      ultragrid.set_grid_override_settings(this.gridPoster, true, true, true, false);
    }

    // *******************************************************************************
    private void buBeregn_Click(object sender, EventArgs e)
    {
      // Before calculating, checks whether any debtor is marked. If none is, the active row is
      // handed to DoubleClickRow and treated as selected.
      bool HaveSelectedDebitor = false;
      foreach (DataRow dr in _dtDebitor.Rows)
      {
        bool.TryParse(dr["MakeThisDebitor"].ToString(), out bool MakeThisDebitorToRun);
        if (MakeThisDebitorToRun)
        {
          HaveSelectedDebitor = true;
          break;
        }
      }

      if (!HaveSelectedDebitor)
      {
        if (gridDebitor.ActiveRow == null || gridDebitor.ActiveRow.Index == -1)
        {
          // Nothing to do
        }
        else
        {
          DoubleClickRow(gridDebitor.ActiveRow);
          gridDebitor.Refresh();
          HaveSelectedDebitor = true;
        }
      }

      // The run needs a selected debtor, no earlier unreset run, and at least one of interest or
      // reminder. If _runBefore is already true while the other two hold, neither message branch
      // below applies, and the click only clears calculating.
      if (HaveSelectedDebitor == true & !_runBefore && (cbRykker.CheckState == CheckState.Checked || cbRente.CheckState == CheckState.Checked))
      {
        calculating = true;
        _remienderCodesToRun = 0;
        // A post gets a reminder only when its ReminderCode + 1 equals this target. Example:
        // target 2 picks posts at code 1 and raises them to 2. A failed parse gives 0, which
        // matches no post with a non-negative code.
        int.TryParse(cbRunThisRykkerKode.Value.ToString(), out _remienderCodesToRun);

        DateTime date_at_Creator = DateTime.Today;
        // TryParse overwrites the Today default with DateTime.MinValue when parsing fails, so that
        // default never survives a failed parse.
        DateTime.TryParse(dtp_rente_rykke_date.DateTime.ToShortDateString(), out date_at_Creator);

        decimal saldo_rykker = new decimal(0, 0, 0, false, 2);
        decimal saldo_rykker_gebyr_all = new decimal(0, 0, 0, false, 2);
        decimal saldo_rente_all = new decimal(0, 0, 0, false, 2);

        int tmp_row = -1;
        bool _haveDone = false;

        // The checkbox states are saved so they can be restored after reset_data or after the
        // no-debtor message.
        CheckState chk_cbRente = cbRente.CheckState;
        CheckState chk_cbRykker = cbRykker.CheckState;
        gridPoster.Refresh();

        foreach (DataRow dr in _dtDebitor.Rows)
        {
          if (gridDebitor.ActiveRow != null) tmp_row = gridDebitor.ActiveRow.Index;
          saldo_rykker = new decimal(0, 0, 0, false, 2);
          if (cbRykker.CheckState == CheckState.Checked)
          {
            // The reminder fee applies only when reminders are checked. Otherwise it stays 0.00,
            // so an interest-only run adds no fee.
            decimal.TryParse(tbRenteGebyr.Value.ToString(), out saldo_rykker);
          }

          gridDebitor.ActiveRow = null;
          gridDebitor.Selected.Rows.Clear();

          bool result_ok = false;
          bool.TryParse(dr["MakeThisDebitor"].ToString(), out result_ok);
          if (result_ok)
          {
            // _runBefore is set as soon as any marked debtor is reached, even one without posts.
            // This selects the result branch below and blocks further runs until reset_data.
            _runBefore = true;
            // Debitor poster til gennemsyn
            DataRow[] drPosts = dr.GetChildRows("Rel_Debitor_Poster");
            DataTable dtDebtNow = new DataTable();
            if (drPosts.Length > 0)
            {
              InterestMethod _interestmethod = InterestMethod.Kapitaliseret;
              // The interest method comes from the combo's display text, replacing the initial
              // value.
              _interestmethod = SystemEnums.GetEnumFromDescription<InterestMethod>(cbRenteMetode.Text);
              decimal renteBelob = new decimal(0, 0, 0, false, 2);
              decimal DebtRenteAmount = new decimal(0, 0, 0, false, 2);

              decimal openAmount = new decimal(0, 0, 0, false, 2);
              // A rate that fails to parse becomes zero.
              decimal.TryParse(tbRenteSats.Value.ToString(), out decimal _interest_rate);

              bool _HaveReminderAdd = false; // Opdateret med nyt rykkerkode
              bool _HaveInterestAdd = false; // Opdateret med ny rente
              bool _HaveThisDebtUpdate = false; // Opdateret med nyt rykkerkode eller ny rente

              foreach (DataRow drPost in drPosts)
              {
                // Reset
                openAmount = new decimal(0, 0, 0, false, 2);

                DateTime date_Bilagsdato;
                DateTime.TryParse(drPost["Dato"].ToString(), out date_Bilagsdato);

                DateTime date_Forfaldsdato;
                DateTime.TryParse(drPost["Forfaldsdato"].ToString(), out date_Forfaldsdato);
                // A post without a due date is aged from its document date.
                if (date_Forfaldsdato == new DateTime(1, 1, 1)) date_Forfaldsdato = date_Bilagsdato;

                int ReminderCode = 0;
                int.TryParse(drPost["ReminderCode"].ToString(), out ReminderCode);

                int addDayAfterLastReminder = 0;
                int.TryParse(tbCountDays.Value.ToString(), out addDayAfterLastReminder);

                DateTime date_LastInterest;
                DateTime.TryParse(drPost["LastInterestDate"].ToString(), out date_LastInterest);
                if (date_LastInterest == new DateTime(1, 1, 1, 0, 0, 0, 0)) date_LastInterest = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                // Interest may be charged again from the day after the last interest date. Posts
                // without one default to 2001 and so always qualify.
                DateTime date_NextInterest = date_LastInterest.AddDays(1.00d);

                DateTime date_LastReminder;
                DateTime.TryParse(drPost["LastReminder"].ToString(), out date_LastReminder);
                if (date_LastReminder == new DateTime(1, 1, 1, 0, 0, 0, 0)) date_LastReminder = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                // The next reminder falls tbCountDays days after the last one, with the same 2001
                // default for posts never reminded.
                DateTime date_NextReminder = date_LastReminder.AddDays(addDayAfterLastReminder);

                bool _ACloseThis = false;
                bool.TryParse(drPost["Closed"].ToString(), out _ACloseThis);

                // && binds tighter than ||, so a post qualifies when it is open, due before the
                // run date, and either reminders are off or the post sits at the level just below
                // the chosen reminder code. With reminders on, interest is therefore charged only
                // on posts at that level.
                if (date_Forfaldsdato < dtp_rente_rykke_date.DateTime &&
                     _ACloseThis == false
                     &&
                     (cbRykker.CheckState == CheckState.Unchecked)
                 ||
                (date_Forfaldsdato < dtp_rente_rykke_date.DateTime &&
                     _ACloseThis == false
                     &&
                     (cbRykker.CheckState == CheckState.Checked)
                     &&
                    (ReminderCode + 1) == _remienderCodesToRun))
                {
                  decimal.TryParse(drPost["BelobRV"].ToString(), out decimal _amount);
                  decimal.TryParse(drPost["UdlignetBelobRV"].ToString(), out decimal _udlign);
                  decimal.TryParse(drPost["InterestAmount"].ToString(), out decimal _interest_amount1);
                  openAmount = _amount - _udlign;

                  // Only posts with a positive open amount, amount minus settled, are processed.
                  if (openAmount > decimal.Zero)   // Vi har noget tilgode
                  {
                    if (cbRente.CheckState == CheckState.Checked)
                    {
                      //  Beregn rente på aktuelle poster
                      if (date_NextInterest <= dtp_rente_rykke_date.DateTime)
                      {
                        // renteBelob starts at zero for each debtor, so the fee is taken once per
                        // debtor on its first charged post. Example: a fee of 100 and three
                        // charged posts add 100, not 300, to saldo_rykker_gebyr_all.
                        if (renteBelob == new decimal(0, 0, 0, false, 2))
                        {
                          renteBelob = saldo_rykker;
                          saldo_rykker_gebyr_all += renteBelob;
                        }

                        // Interest runs from the latest of due date, document date and last
                        // interest date. Example: due 1 Mar, document 15 Feb and last interest 1
                        // Apr start on 1 Apr.
                        DateTime date_interest = date_Forfaldsdato;
                        if (date_interest < date_Bilagsdato) date_interest = date_Bilagsdato;
                        if (date_LastInterest > date_interest) date_interest = date_LastInterest;

                        decimal renteTal = BookingFuncs.CalculateInterestAmount(openAmount, _interest_amount1, _interest_rate, date_interest, date_at_Creator, _interestmethod);
                        // Rounds to cents with midpoints away from zero, for example 12.345 to
                        // 12.35.
                        renteTal = Math.Round(renteTal, 2, MidpointRounding.AwayFromZero);
                        DebtRenteAmount += renteTal;
                        // The new interest replaces the post's stored InterestAmount rather than
                        // adding to it. The run date, without time, becomes LastInterestDate, the
                        // value gridDebitor_AfterRowActivate matches.
                        drPost["InterestAmount"] = renteTal;
                        drPost["LastInterestDate"] = dtp_rente_rykke_date.DateTime.Date;
                        _HaveInterestAdd = true;
                        _HaveThisDebtUpdate = true;
                      }
                    }
                    // The due, closed and level conditions are tested again here because the outer
                    // condition also admits posts when reminders are unchecked.
                    if ((date_Forfaldsdato < dtp_rente_rykke_date.DateTime) && _ACloseThis == false && (ReminderCode + 1) == _remienderCodesToRun)
                    {
                      if (cbRykker.CheckState == CheckState.Checked)
                      {
                        if (date_NextReminder <= dtp_rente_rykke_date.DateTime)
                        {
                          if (renteBelob == new decimal(0, 0, 0, false, 2))
                          {
                            renteBelob = saldo_rykker;
                            saldo_rykker_gebyr_all += renteBelob;
                          }
                          // Rykker til gennemsyn
                          int _CreateRykkerKode = 0;
                          int.TryParse(drPost["ReminderCode"].ToString(), out _CreateRykkerKode);
                          // The reminder level is raised by exactly one, and the run date is
                          // stored as the last reminder.
                          _CreateRykkerKode = _CreateRykkerKode + 1;
                          drPost["ReminderCode"] = _CreateRykkerKode;
                          drPost["LastReminder"] = dtp_rente_rykke_date.DateTime.Date;

                          _HaveReminderAdd = true;
                          _HaveThisDebtUpdate = true;
                          // _haveDone records that a reminder was made, so the run counts as
                          // productive even when fee and interest totals are zero.
                          _haveDone = true;
                        }
                      }
                    }
                  }
                }
              }

              // A marked debtor none of whose posts changed is unmarked, so it leaves the marked
              // set after the run.
              if (!_HaveThisDebtUpdate)
              {
                dr["MakeThisDebitor"] = false;
              }
              saldo_rente_all += DebtRenteAmount;
            }
          }
        }

        // check if we have done reminder or if we have any rente to create
        if (_runBefore)
        {
          // The interest total is shown only when interest is checked. The fee total is always
          // shown.
          if (cbRente.Checked) tbRenteOverAll.Value = saldo_rente_all; else tbRenteOverAll.Value = new decimal(0, 0, 0, false, 2);
          tbGebyrOverAll.Value = saldo_rykker_gebyr_all;

          // | evaluates both sides. The settings are locked when any fee or interest total is
          // positive or any reminder was made. Otherwise the user is told nothing matched, and the
          // data is reloaded.
          if (saldo_rykker_gebyr_all + saldo_rente_all > decimal.Zero | _haveDone)
          {
            buBeregn.Enabled = false;
            buReset.Enabled = true;
            buGodkend.Enabled = true;
            buMarkAllFrom.Enabled = false;
            buUnmarkAllFrom.Enabled = false;
            // Efter beregning slå indstillingsfelterne fra!
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_interest, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_reminder, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_various, "");
          }
          else
          {
            string infotext = "Der blev ikke fundet nogen bilags ud fra de valgte indstillinger";
            MessageBox.Show(infotext, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

            reset_data(true);
            cbRente.CheckState = chk_cbRente;
            // The saved checkbox states are put back after reset_data, so the user's choice
            // survives the reset.
            cbRykker.CheckState = chk_cbRykker;
          }
        }
        else
        {
          // Reached when no row in _dtDebitor was marked when the loop ran.
          string infotext = "Ingen debitor er valgt?\n\nVælg en debitor og prøv igen!";
          MessageBox.Show(infotext, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

          cbRente.CheckState = chk_cbRente;
          cbRykker.CheckState = chk_cbRykker;
        }

        // Pending grid edits are committed to the data source before the row active at the start
        // is activated and selected again.
        gridDebitor.UpdateData();
        if (tmp_row > -1)
        {
          gridDebitor.Rows[tmp_row].Activate();
          gridDebitor.Rows[tmp_row].Selected = true;
        }
        calculated = true;
      }
      else
        if (cbRykker.CheckState == CheckState.Unchecked && cbRente.CheckState == CheckState.Unchecked)
      {
        string infotext = "Der mangler at blive valgt om der skal køres rente eller rykker \n\nVælg en af funktionerne og prøv igen!";
        MessageBox.Show(infotext, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
          if (!HaveSelectedDebitor)
      {
        string infotext = "Der mangler at blive valgt debitor fra listen.";
        MessageBox.Show(infotext, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      // calculating is cleared on every path out of the click.
      calculating = false;
    }

    // *******************************************************************************
    private void buReset_Click(object sender, EventArgs e)
    {
      // Reset always reloads the data before unlocking the controls.
      reset_data(true);
    }

    // *******************************************************************************
    private void reset_data(bool run_GetData)
    {
      // Rydder grid
      if (run_GetData) GetData("Nulstiller beregning.");

      // Returns the form to its pre-calculation state: the calculate button is usable, reset and
      // approve are not, the totals are 0.00 and both run flags are cleared. When run_GetData is
      // true, the data is fetched again through GetData first.
      _runBefore = false;
      buBeregn.Enabled = true;
      buReset.Enabled = false;
      buGodkend.Enabled = false;

      tbRenteOverAll.Value = new decimal(0, 0, 0, false, 2);
      tbGebyrOverAll.Value = new decimal(0, 0, 0, false, 2);
      calculating = false;
      calculated = false;


      buMarkAllFrom.Enabled = true;
      buUnmarkAllFrom.Enabled = true;
      // These calls undo the lock applied at the end of a productive calculation.
      ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_interest, "enable");
      ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_reminder, "enable");
      ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_various, "enable");
    }


    // *******************************************************************************
    private bool CreateFakturaRente(DataTable _dtDebitorToFak, DataTable _dtLines, decimal _gebyrAmount)
    {
      // Builds invoice lines from an optional fee plus each row of _dtLines with nonzero interest,
      // then creates the invoice under SqlTracking. The transaction is committed on success and
      // rolled back otherwise. Returns true only when CreateInvoiceFromDebitor succeeds, with a
      // wait form shown meanwhile.
      bool result_ok = false;

      _runWaitForm = new CWaitFormSmall();
      ((Form)_runWaitForm).Show();
      _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
      _runWaitForm.settext1("Opretter Nota.", 10);

      // Both tables share the same layout. dtLines1 is emptied and passed alongside dtLines, which
      // receives the fee and interest lines.
      DataTable dtLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
      DataTable dtLines1 = GlobalFunctionsFunc.CreateFakturaLineDataTable();

      dtLines1.Clear();
      dtLines1.AcceptChanges();

      // A fee line is added only for a positive fee.
      if (_gebyrAmount > new decimal(0, 0, 0, false, 2))
      {
        DataRow newDataRow = dtLines.NewRow();
        // The fee account is used unless it is an empty string, in which case fejlkonto is used.
        newDataRow["VareNr"] = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
        newDataRow["LineType"] = 2;
        newDataRow["Tekst"] = "Gebyr tilskrivning";
        // This decimal is 100 at scale 2, that is 1.00, so each line's total equals its Pris.
        newDataRow["Antal"] = new decimal(100, 0, 0, false, 2);
        newDataRow["Pris"] = _gebyrAmount;
        newDataRow["RabatPct"] = new decimal(0, 0, 0, false, 2);
        newDataRow["avance"] = new decimal(0, 0, 0, false, 2);
        newDataRow["list_price"] = new decimal(0, 0, 0, false, 2);
        newDataRow["note"] = "";
        newDataRow["came_from"] = "RN";

        dtLines.Rows.Add(newDataRow);
        dtLines.AcceptChanges();
      }

      // Both lists are rebuilt on each call, so they describe only the current invoice.
      _AllBilagRente = "";
      _AllIdRente = "";
      foreach (DataRow dr in _dtLines.Rows)
      {
        decimal _interest_amount = new decimal(0, 0, 0, false, 2);
        decimal.TryParse(dr["InterestAmount"].ToString(), out _interest_amount);

        // Any nonzero interest, negative included, becomes a line.
        if (_interest_amount != decimal.Zero)
        {
          DataRow newDataRow = dtLines.NewRow();
          newDataRow["VareNr"] = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
          newDataRow["LineType"] = 2;
          newDataRow["Tekst"] = "Rentetilskrivning vedrørende faktura: " + dr["BilagsNr"].ToString();
          newDataRow["Antal"] = new decimal(100, 0, 0, false, 2);
          newDataRow["Pris"] = dr["InterestAmount"];
          newDataRow["RabatPct"] = new decimal(0, 0, 0, false, 2);
          newDataRow["avance"] = new decimal(0, 0, 0, false, 2);
          newDataRow["list_price"] = new decimal(0, 0, 0, false, 2);
          newDataRow["note"] = "";
          newDataRow["came_from"] = "RN";

          dtLines.Rows.Add(newDataRow);
          dtLines.AcceptChanges();

          // Document numbers are joined with commas and ids with pipes. Example: posts 1001 and
          // 1002 with ids 5 and 7 give "1001,1002" and "5|7".
          if (_AllBilagRente == "")
          {
            _AllBilagRente = dr["BilagsNr"].ToString();
          }
          else
          {
            _AllBilagRente = _AllBilagRente + "," + dr["BilagsNr"].ToString();
          }

          if (_AllIdRente == "")
          {
            _AllIdRente = dr["id"].ToString();
          }
          else
          {
            _AllIdRente = _AllIdRente + "|" + dr["id"].ToString();
          }
        }
      }

      decimal _transport = new decimal(0, 0, 0, false, 2);
      int _NewFakturaNr = 0;
      // FakHvdTmp_id and _NewFakturaNr start at zero and are passed by ref, so the call can fill
      // them in.
      FakHvdTmp_id = 0;
      SqlTracking.StartTracking();

      DateTime _gentagDato = DateTime.MinValue;
      // A null or unparseable picker value leaves DateTime.MinValue.
      if (dtp_rente_rykke_date.Value != null)
        DateTime.TryParse(dtp_rente_rykke_date.Value.ToString(), out _gentagDato);

      DateTime _expiryDate = DateTime.MinValue;
      if (dtp_annex_date.Value != null)
        DateTime.TryParse(dtp_annex_date.Value.ToString(), out _expiryDate);

      if (Landaro.Functions.GlobalFunctionsFunc.CreateInvoiceFromDebitor((int)FormType.DebitorRenteKørsel,
          ref _NewFakturaNr,
          _dtDebitorToFak,
          dtLines1,
          dtLines,
          FakturaCreatedFrom.DebitorCentral,
          0,
          _transport,
          SqlConnectTranactionsType.External,
          ref FakHvdTmp_id,
          _gentagDato,
          _expiryDate,
          ""))
      {
        SqlTracking.CommitTransAction();
        // On success the new invoice number is kept as text in _NewTempBilagFaktura.
        _NewTempBilagFaktura = _NewFakturaNr.ToString();
        result_ok = true;
      }
      else
      {
        SqlTracking.RollBackTracking();
        result_ok = false;
      }

      // The wait form is closed and disposed on both the commit and the rollback path.
      _runWaitForm.CloseWaitForm(10);
      ((Component)_runWaitForm).Dispose();
      return result_ok;
    }
  }
}
