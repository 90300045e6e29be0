/*
 * Backs the finance account card form: it lays out the postings grid, builds period and year
 * choices, computes a budget deviation percentage, and loads, adds, renumbers and saves finance
 * accounts. GetData rebuilds every account and posting source, rebinds the detail controls to
 * _bsFinans and then reselects the previously active account by its number. AddKonto appends a
 * blank row to _dsFinans and opens the detail tab. SaveKonto writes the current row through
 * DoInsertUpdateCancel and calls GetData to reload. The form-level state shared here includes
 * _dsFinans, _bsFinans, dtPoster, _dt_tax_code, and period_from_month and period_to_month, which
 * get_financial_year_months sets and GetData reads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using System.Linq;
using System.ComponentModel;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Functions.Enums;
using Landaro.DAL;
using Infragistics.Win.UltraWinTabControl;

namespace NorraRix
{
    public partial class FinansKartotek : Form
    {

        #region Postforing

        /// <summary>
        /// Hides every column of the first band and keeps it out of the column chooser, lets only
        /// the listed keys back into the chooser, and then unhides, captions, sizes and orders nine
        /// columns one after another.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colnum = 0;

            //Initialize auto no
            UltraGridBand band = e.Layout.Bands[0];

            // Keys the user may pick in the column chooser. Amount2, vat_amount_val, kurs,
            // df_momspct, account_no and currency stay hidden but can be shown from the chooser;
            // columns not listed cannot be shown at all.
            string[] excludefromcolumnchooser = new string[] { DfConstantsGlobal.date,
                                                                DfConstantsGlobal.bilags,
                                                                DfConstantsGlobal.description,
                                                                DfConstantsGlobal.external_no,
                                                                DfConstantsFixed.dim,
                                                                DfConstantsFixed.heavy_amount,
                                                                DfConstantsFixed.heavy_vat,
                                                                DfFinans.df_trans_no,
                                                                DfConstantsGlobal.amount2,
                                                                DfConstantsFixed.vat_amount_val,
                                                                DfFinans.kurs,
                                                                DfFinans.df_momspct,
                                                                DfConstantsFixed.account_no,
                                                                DfFinans.kurs,
                                                                DfConstantsGlobal.currency,
                                                                DfConstantsFixed.vat_code};

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Any(Key.Equals) is an exact, case-sensitive string match against each listed
                // key.
                if (excludefromcolumnchooser.Any(band.Columns[i].Key.Equals))
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            //Overskrifter
            colnum++;
            // colnum is incremented before each block, so date gets visible position 1, bilags 2,
            // and so on up to vat_code at 9.
            band.Columns[DfConstantsGlobal.date].Header.Caption = DfConstantsGlobal.date;
            band.Columns[DfConstantsGlobal.date].Width = 40;
            band.Columns[DfConstantsGlobal.date].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsGlobal.date].Hidden = false;
            band.Columns[DfConstantsGlobal.date].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colnum++;
            band.Columns[DfConstantsGlobal.bilags].Header.Caption = "Bilagsnr";
            band.Columns[DfConstantsGlobal.bilags].Width = 30;
            band.Columns[DfConstantsGlobal.bilags].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsGlobal.bilags].Hidden = false;
            band.Columns[DfConstantsGlobal.bilags].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            colnum++;
            band.Columns[DfConstantsGlobal.description].Header.Caption = DfConstantsGlobal.description;
            band.Columns[DfConstantsGlobal.description].Width = 150;
            band.Columns[DfConstantsGlobal.description].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsGlobal.description].Hidden = false;
            band.Columns[DfConstantsGlobal.description].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colnum++;
            band.Columns[DfConstantsGlobal.external_no].Header.Caption = "Eks.Bilags";
            band.Columns[DfConstantsGlobal.external_no].Width = 60;
            band.Columns[DfConstantsGlobal.external_no].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsGlobal.external_no].Hidden = false;
            band.Columns[DfConstantsGlobal.external_no].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;



            colnum++;
            band.Columns[DfConstantsFixed.dim].Header.Caption = "Dimension";
            band.Columns[DfConstantsFixed.dim].Width = 40;
            band.Columns[DfConstantsFixed.dim].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsFixed.dim].Hidden = false;
            band.Columns[DfConstantsFixed.dim].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colnum++;
            band.Columns[DfConstantsFixed.heavy_amount].Header.Caption = "Beløb";
            band.Columns[DfConstantsFixed.heavy_amount].Width = 70;
            band.Columns[DfConstantsFixed.heavy_amount].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsFixed.heavy_amount].Hidden = false;
            band.Columns[DfConstantsFixed.heavy_amount].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfConstantsFixed.heavy_amount], true);

            colnum++;
            band.Columns[DfConstantsFixed.heavy_vat].Header.Caption = "Momsbeløb";
            band.Columns[DfConstantsFixed.heavy_vat].Width = 70;
            band.Columns[DfConstantsFixed.heavy_vat].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsFixed.heavy_vat].Hidden = false;
            band.Columns[DfConstantsFixed.heavy_vat].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfConstantsFixed.heavy_vat], true);

            colnum++;
            band.Columns[DfFinans.df_trans_no].Header.Caption = "Takt.Nr.";
            band.Columns[DfFinans.df_trans_no].Width = 70;
            band.Columns[DfFinans.df_trans_no].Header.VisiblePosition = colnum;
            band.Columns[DfFinans.df_trans_no].Hidden = false;
            band.Columns[DfFinans.df_trans_no].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            colnum++;
            band.Columns[DfConstantsFixed.vat_code].Header.Caption = "M.Kode";
            band.Columns[DfConstantsFixed.vat_code].Width = 70;
            band.Columns[DfConstantsFixed.vat_code].Header.VisiblePosition = colnum;
            band.Columns[DfConstantsFixed.vat_code].Hidden = false;
            band.Columns[DfConstantsFixed.vat_code].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The vat code column shows vat_short_code from _dt_tax_code but stores the id.
            // _dt_tax_code is filled in GetData before gridPoster is bound, so the layout depends
            // on GetData having loaded the tax codes first.
            band.Columns[DfConstantsFixed.vat_code].ValueList = null;
            band.Columns[DfConstantsFixed.vat_code].ValueList =
                ultragrid_valuelist.datatable_to_valuelist(
                    _dt_tax_code,
                    DfConstantsFixed.vat_short_code,
                    DfConstantsGlobal.id,
                    true);

            // An empty value is stored as an empty string and shown as one space. The drop-down
            // list style limits entry to the value list items, and TabStop false skips the column
            // when tabbing.
            band.Columns[DfConstantsFixed.vat_code].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns[DfConstantsFixed.vat_code].NullText = " ";
            band.Columns[DfConstantsFixed.vat_code].SortIndicator = SortIndicator.Disabled;
            band.Columns[DfConstantsFixed.vat_code].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns[DfConstantsFixed.vat_code].TabStop = false;

            //Bredde
            band.Columns[DfConstantsFixed.vat_code].MinWidth = 60;
            band.Columns[DfConstantsFixed.vat_code].MaxWidth = 70;

            //Formatering
            band.Columns[DfConstantsGlobal.amount2].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfConstantsGlobal.amount2], true);

            band.Columns[DfConstantsFixed.vat_amount_val].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfConstantsFixed.vat_amount_val], true);

            band.Columns[DfFinans.kurs].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfFinans.kurs], true);

            band.Columns[DfFinans.df_momspct].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            GridValues.amount_decimal_column(band.Columns[DfFinans.df_momspct], true);

            // df_grid_display_poster captures the layout built above, before sel_displaylayout is
            // called with this form's name.
            ultragrid.set_grid_override_settings(gridPoster, true, true, true, true, null, CellClickAction.EditAndSelectText);
            df_grid_display_poster = ultragrid.get_displaylayout(gridPoster);
            ultragrid.sel_displaylayout(gridPoster, this.Name);
        }

        /// <summary>
        /// A row counts as closed only when the closed cell's text parses as a boolean true. A null
        /// value, DBNull (whose text is empty) or any other text leaves transClosed false and the
        /// styles unchanged.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            bool transClosed = false;

            if (e.Row.Cells[DfConstantsGlobal.closed].Value != null)
                bool.TryParse(e.Row.Cells[DfConstantsGlobal.closed].Value.ToString(), out transClosed);


            if (transClosed)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells[DfConstantsGlobal.bilags].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
        }

        #endregion Postforing

        /// <summary>
        /// Returns one entry per month from start up to but not including end, and as a side effect
        /// sets period_from_month and period_to_month from the global year bounds before any budget
        /// shift. For example, a year that runs from the first of a month to the last day eleven
        /// months later gives twelve entries, because the last month's first day is still before
        /// end.
        /// </summary>
        List<combobox_values> get_financial_year_months(bool last_day_of_month, bool add_year, out string from_month, out string to_month)
        {
            List<combobox_values> ddPerioder = new List<combobox_values>();
            from_month = "";
            to_month = "";

            period_from_month = Convert.ToDateTime(GlobalVar.FromYear).Date;
            period_to_month = Convert.ToDateTime(GlobalVar.ToYear).Date;

            bool first = true;


            DateTime start = period_from_month;
            DateTime end = period_to_month;

            // With the budget module, the range moves to the budget year selected in the combo
            // box. If the selected year is one above start's year, both ends move by one year. An
            // unparsable selection gives 0, and 0 or the same year leaves the range unchanged.
            if (LicenseUtils.ModBudget)
            {
                object oAccYear = cb_budget_account_years.Value;
                int intSelYear;

                int.TryParse(Convert.ToString(oAccYear), out intSelYear);

                int intYearToAdd = intSelYear - start.Year;

                if ((intSelYear != 0) && (intYearToAdd != 0))
                {
                    start = start.AddYears(intYearToAdd);
                    end = end.AddYears(intYearToAdd);
                }
            }


            //Loop from beginning to end in one month
            for (DateTime x = start; x < end; x = x.AddMonths(1))
            {
                Months month = (Months)x.Month;

                if (first)
                {
                    // from_month is the label of the first month in the range; it stays empty when
                    // start is not before end.
                    from_month = SystemEnums.GetDescription(month) + " - " + x.Year;

                    first = false;
                }

                // Only the month number is compared, not the year. In a range longer than twelve
                // months the later match wins, and if the current month never occurs, to_month
                // stays empty.
                if (month == (Months)DateTime.Now.Month)
                    to_month = SystemEnums.GetDescription(month) + " - " + x.Year;


                combobox_values t = new combobox_values();

                // Adding a month and then subtracting a day gives the last day of x's month, leap
                // years included, as long as x falls on the first of a month. Starting mid-month
                // gives the day before the same day of the next month. ToString uses the current
                // culture's date format.
                if (last_day_of_month)
                    t.ValueMember = x.Date.AddMonths(1).AddDays(-1).ToString();
                else
                    t.ValueMember = (x.Date).ToString();

                t.DisplayMember = SystemEnums.GetDescription(month) + " - " + x.Year;

                ddPerioder.Add(t);
            }


            return ddPerioder;
        }

        /// <summary>
        /// Builds two entries, the current financial year and the one after it, each valued by its
        /// start year as text. A year inside one calendar year shows as "N" then "N+1". A year that
        /// spans two calendar years shows as "N - N+1" then "N+1 - N+2".
        /// </summary>
        List<combobox_values> get_financial_years()
        {
            List<combobox_values> ddPerioder = new List<combobox_values>();

            int intFromYear;
            int intToYear;


            intFromYear = Convert.ToDateTime(GlobalVar.FromYear).Date.Year;
            intToYear = Convert.ToDateTime(GlobalVar.ToYear).Date.Year;


            using (db_conn dbc = new db_conn())
            {
                combobox_values t = new combobox_values();

                t.ValueMember = Convert.ToString(intFromYear);
                if (intFromYear == intToYear)
                    t.DisplayMember = intFromYear.ToString();
                else
                    t.DisplayMember = intFromYear + " - " + intToYear;

                ddPerioder.Add(t);

                combobox_values t2 = new combobox_values();

                t2.ValueMember = Convert.ToString(intFromYear + 1);
                if (intFromYear == intToYear)
                    t2.DisplayMember = (intFromYear + 1).ToString();
                else
                    t2.DisplayMember = (intFromYear + 1) + " - " + (intToYear + 1);

                ddPerioder.Add(t2);
            }

            return ddPerioder;
        }

        /// <summary>
        /// Returns how many percent total is above (positive) or below (negative) budget, rounded
        /// to two decimals with midpoints away from zero. Total 150 and budget 120 give 100 * 30 /
        /// 120 = 25.00. Total 100 and budget 300 give -66.666… and round to -66.67. A zero budget
        /// returns 0 instead of dividing.
        /// </summary>
        decimal cal_DG(decimal dec_total, decimal dec_budget)
        {
            decimal dec_diff = 0;

            dec_diff = (dec_budget != 0.00m) ? Math.Round(100 * ((dec_total - dec_budget) / dec_budget), 2, MidpointRounding.AwayFromZero) : 0.00m;

            return dec_diff;
        }

        /// <summary>
        /// Reloads currencies, tax codes, accounts with balances and the postings. It then
        /// recreates the binding sources, rebinds the detail card and the grids, restores the
        /// account grid layout and reselects the prior account. Any exception ends the load and
        /// shows the last stepprint marker.
        /// </summary>
        private void GetData(int activerow)
        {
            // stepprint is moved forward at each stage, so the error box tells how far loading
            // got; stage 2_3 also records the account row count.
            string stepprint = "0";
            try
            {

                bool boolReturnTransType = false;

                int activeTab = mcTab.SelectedTab.Index;

                int _rowNoPrior = 0;
                int _rowVisPrior = -1;

                if (gridKonti.ActiveRow != null)
                {
                    _rowNoPrior = gridKonti.ActiveRow.Index;
                    _rowVisPrior = gridKonti.ActiveRow.VisibleIndex;
                }



                bool armReturnToPrior = true;

                UltraGridLayout grlPriorPoster = new UltraGridLayout();
                // The account grid's layout is copied before it is rebound and is loaded back
                // after the rebind, so its layout settings survive the reload.
                if (armReturnToPrior) grlPriorPoster.CopyFrom(gridKonti.DisplayLayout);
                string _finans_no = "";
                try
                {
                    // The active account number is kept so the same account can be reselected
                    // after reload. No active row or a null cell makes it empty, and then the
                    // first row is chosen.
                    _finans_no = gridKonti.ActiveRow.Cells[DfConstantsFixed.account_no].Value.ToString();
                }
                catch { _finans_no = ""; }

                //Unbind bindings
                DbFunctionsAll.ClearBindingInControl(gbKontokort);


                // Both lookups are read over one connection. _dt_tax_code is a field because
                // gridPoster_InitializeLayout builds the vat code value list from it.
                DataTable currencyTable = new DataTable();

                using (db_conn dc = new db_conn())
                {
                    currencyTable = db_currency_func.get_all_currency(dc.da);
                    _dt_tax_code = db_tax_code_func.get_all_tax_code(dc.da);
                }

                cbValuta.DataSource = currencyTable;
                cbValuta.DisplayMember = DfConstantsGlobal.currency;
                cbValuta.ValueMember = DfConstantsGlobal.currency;


                // Every call replaces all account and posting objects, so references to the old
                // data set or binding sources held elsewhere no longer follow the grid.
                _DBFinans = new DBFinansKonti();

                _dtFinans = new DataTable();
                _bsFinans = new BindingSource();
                _dsFinans = new DataSet();

                _bsPoster = new BindingSource();
                DBposter = new DBFinansposter();

                dtPoster = new DataTable();

                stepprint = "1";
                //Finans konti

                DateTime dtpFrom = Convert.ToDateTime(GlobalVar.FromYear).Date;
                DateTime dtpTo = Convert.ToDateTime(GlobalVar.ToYear).Date;

                // The period bounds are the fields last written by get_financial_year_months, and
                // the year bounds come from the globals.
                _dtFinans = DBFinansKontiFunc.get_finansKonti_with_saldo_period(dtpFrom, dtpTo, period_from_month, period_to_month);

                if (_dtFinans.Rows.Count > 0)
                {
                    try
                    {
                        // When totaling fails, the error is shown and loading goes on with the
                        // table as the query returned it.
                        _dtFinans = GlobalFunctionsFunc.BalanceCalculateTotaling(_dtFinans);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fejl i sammentælling" + "\n" +
                            "Gennemgå finanskonti for evt. fejl!" +
                            "\n\n" + "Meddelse: " + ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    try
                    {
                        // When the result has a PERIODE column, the original period and saldo
                        // columns are dropped and PERIODE and TOTAL take their names, so the
                        // bindings and grid show the totaled values. A TOTAL column must exist
                        // alongside PERIODE, or the rename throws.
                        bool EsistereDolce = false;
                        foreach (DataColumn dc in _dtFinans.Columns)
                        {
                            if (dc.ColumnName == "PERIODE")
                            {
                                EsistereDolce = true;
                                break;
                            }
                        }
                        if (EsistereDolce)
                        {
                            _dtFinans.Columns.Remove(DfConstantsGlobal.period);
                            _dtFinans.Columns.Remove(DfConstantsGlobal.saldo);
                            _dtFinans.Columns["PERIODE"].ColumnName = DfConstantsGlobal.period;
                            _dtFinans.Columns["TOTAL"].ColumnName = DfConstantsGlobal.saldo;
                            _dtFinans.AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }


                stepprint = "2_0";

                // _bsFinans reaches the table through DataMember DBFinansKonti.tableName, so
                // _dtFinans must carry that table name.
                _dsFinans.Tables.Add(_dtFinans);
                _dsFinans.AcceptChanges();

                stepprint = "2_1";

                _bsFinans.DataSource = _dsFinans;

                stepprint = "2_2";

                _bsFinans.DataMember = DBFinansKonti.tableName;

                stepprint = "2_3 - _dtFinans.Rows.Count: " + _dtFinans.Rows.Count;
                gridKonti.SetDataBinding(_bsFinans, "");
                stepprint = "2_4";

                // WinForms rejects a second binding to the same control property, so these Add
                // calls rely on the earlier ClearBindingInControl call having removed any previous
                // load's bindings. They follow _bsFinans.Current, the same source gridKonti is
                // bound to.
                this.tKontoNr.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsFixed.account_no);
                this.tBeskrivelse.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.description2);
                this.tType.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.type);
                stepprint = "3";
                this.tKontoType.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.account_type);
                this.tMomskode.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.vat_code);
                this.cbValuta.DataBindings.Add(DfConstantsFixed.strValue, _bsFinans, DfConstantsGlobal.currency);
                this.eCountSetup.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.count_setup);

                // The checkbox bindings enable formatting and write back to the row only on
                // validation.
                this.tForcdDim.DataBindings.Add(DfConstantsFixed.strChecked, _bsFinans, DfConstantsGlobal.forced_dim, true, DataSourceUpdateMode.OnValidation);


                this.tBlocked.DataBindings.Add(DfConstantsFixed.strChecked, _bsFinans, DfConstantsGlobal.blocked, true, DataSourceUpdateMode.OnValidation);
                this.tbCFrom.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.c_from);
                this.tbCTo.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.c_to);
                this.eLineText.DataBindings.Add(DfConstantsFixed.strText, _bsFinans, DfConstantsGlobal.line_text);



                //Poster
                dtPoster.Clear();
                // Postings are fetched for the account number shown in the just-bound tKontoNr
                // field.
                dtPoster = DBposter.GetPoster(tKontoNr.Text);


                _bsPoster.DataSource = dtPoster;
                gridPoster.SetDataBinding(_bsPoster, "");

                // Delete is enabled only when the loaded account has no postings.
                this.ultraToolbarsManager1.Tools[strDel].SharedProps.Enabled = dtPoster.Rows.Count == 0 ? true : false;


                stepprint = "4";




                if (armReturnToPrior) gridKonti.DisplayLayout.Load(grlPriorPoster, Infragistics.Win.UltraWinGrid.PropertyCategories.All);



                // The previously active account is searched by number after the layout is
                // restored. If it is missing or filtered out, the first row is activated instead,
                // and an empty grid leaves nothing active.
                UltraGridRow rKontoNr = gridKonti.Rows.FirstOrDefault(r => r.Cells[DfConstantsFixed.account_no].Value.ToString() == _finans_no);

                if (rKontoNr != null)
                {
                    if (rKontoNr.IsFilteredOut == false)
                    {
                        rKontoNr.Activate();
                        gridKonti.ActiveRow.Selected = true;
                    }
                    else if (rKontoNr.IsFilteredOut == true)
                    {
                        if (gridKonti.Rows.Count > 0)
                        {
                            gridKonti.Rows[0].Activate();
                            gridKonti.Rows[0].Selected = true;
                        }
                    }
                }
                else
                {
                    if (gridKonti.Rows.Count > 0)
                    {
                        gridKonti.Rows[0].Activate();
                        gridKonti.Rows[0].Selected = true;
                    }
                }
            }

            catch (Exception ex) { MessageBox.Show(ex.Message + Environment.NewLine + "Fejlkode: " + stepprint, "fejl i load", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        /// <summary>
        /// Prepares a new account: val_account_Validating is detached while the blank row is added
        /// and focus moves, and it is reattached at the end. Only Save and Undo stay enabled while
        /// the row is being edited.
        /// </summary>
        private void AddKonto()
        {
            this.val_account.Validating -= new Infragistics.Win.Misc.ValidatingHandler(this.val_account_Validating);

            GlobalFunctions gfc = new GlobalFunctions();

            this.ultraToolbarsManager1.Tools[strAdd].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools[strRet].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools[strSave].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools[strUnd].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools[strDel].SharedProps.Enabled = false;

            this.tbPeriode.ReadOnly = true;
            this.tbSaldo.ReadOnly = true;

            this.mcTab.SelectedTab = this.mcTab.Tabs[1];


            // _rowBeforeCancel keeps the previously active row index, or -1 when there was none;
            // SaveKonto resets it to -1.
            if (gridKonti.ActiveRow != null)
            {
                _rowBeforeCancel = gridKonti.ActiveRow.Index;
            }
            else
            {
                _rowBeforeCancel = -1;
            }


            // The literal column names must exist in the account table, or the assignment throws.
            // The balances start at zero and the account number starts empty, for the user to fill
            // in.
            DataRow dr = _dsFinans.Tables[DBFinansKonti.tableName].NewRow();
            dr["Company"] = GlobalVar.ActiveId;
            dr["KontoNr"] = "";
            dr["Beskrivelse"] = "";
            dr["Type"] = "Resultatopgørelse";
            dr["KontoType"] = "Konto";
            dr["Momskode"] = "Ingen";
            dr["Sammentaelling"] = "";
            dr["TvungenDim"] = false;
            dr["Blocked"] = false;
            dr["CFrom"] = 0;
            dr["CTo"] = 0;
            dr["Perioden"] = 0.0m;
            dr["Saldo"] = 0.00m;
            _dsFinans.Tables[DBFinansKonti.tableName].Rows.Add(dr);


            // The last grid row is activated on the expectation that the appended row is shown
            // last; sorting or filtering in the grid could put a different row there.
            gridKonti.Rows[gridKonti.Rows.Count - 1].Activate();
            gridKonti.Rows[gridKonti.Rows.Count - 1].Selected = true;
            this.gridKonti.Refresh();

            this.gbKontokort.Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(this.gbKontokort, "enable");

            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(this.gb_budget, "enable");

            // The number field becomes editable only here. SaveKonto treats an editable number
            // field as the sign of a new account.
            this.tKontoNr.ReadOnly = false;
            tKontoNr.Focus();
            tKontoNr.Select(0, 0);

            this.val_account.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_account_Validating);
        }



        /// <summary>
        /// Opens the detail tab with its groups enabled, keeps the current number read-only and
        /// shows the new-number label, box and button, with focus placed in the box.
        /// </summary>
        private void RetKontoNummer()
        {

            /* Indsæt konto nr */
            this.mcTab.SelectedTab = this.mcTab.Tabs[1];

            DbFunctionsAll.SetMemGroupEnable(this.gbKontokort, "enable");

            if (LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(this.gb_budget, "enable");

            tKontoNr.ReadOnly = true;

            lNytKontoNr.Visible = true;
            eNytKontoNr.Visible = true;
            bNytKontoNr.Visible = true;
            this.ActiveControl = eNytKontoNr;
        }

        /// <summary>
        /// Saves the current account row, reloads everything through GetData, reselects the saved
        /// account and returns the form to the list tab in browse mode.
        /// </summary>
        private void SaveKonto()
        {
            Cursor.Current = Cursors.WaitCursor;


            // The row behind _bsFinans.Current is located in the table by index, and the binding
            // position is set to that index before the save.
            DataRow dr = ((DataRowView)_bsFinans.Current).Row;
            int _RowNo = _dsFinans.Tables[DBFinansKonti.tableName].Rows.IndexOf(dr);

            int _oldPosition = _bsFinans.Position;
            _bsFinans.Position = _RowNo;


            string temp_account_no = _dsFinans.Tables[DBFinansKonti.tableName].Rows[_RowNo][DfConstantsFixed.account_no2].ToString();
            string temp_account = _dsFinans.Tables[DBFinansKonti.tableName].Rows[_RowNo][DfConstantsFixed.account_no].ToString();

            // account_no2 is overwritten with account_no whenever the two differ, so both hold the
            // same number when the row is saved.
            if (temp_account_no != temp_account)
                _dsFinans.Tables[DBFinansKonti.tableName].Rows[_RowNo][DfConstantsFixed.account_no2] = _dsFinans.Tables[DBFinansKonti.tableName].Rows[_RowNo][DfConstantsFixed.account_no].ToString();

            // The budget columns are taken out for the save and added back afterwards as new
            // string columns with no values. Remove throws if either column is missing, so the
            // table must have them when Save is used.
            _dsFinans.Tables[DBFinansKonti.tableName].Columns.Remove("BUDGET_PERIODE");
            _dsFinans.Tables[DBFinansKonti.tableName].Columns.Remove("BUDGET_TOTAL");

            // This needs an active account row, or it throws before anything is saved.
            int _row = gridKonti.ActiveRow.Index;

            int intSuccess = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsFinans, _dsFinans, "FinansKonti", 0, false, "Company|KontoNr");


            _dsFinans.Tables[DBFinansKonti.tableName].Columns.Add("BUDGET_PERIODE");
            _dsFinans.Tables[DBFinansKonti.tableName].Columns.Add("BUDGET_TOTAL");

            this.ultraToolbarsManager1.Tools[strAdd].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools[strRet].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools[strSave].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools[strUnd].SharedProps.Enabled = false;
            // The Delete state uses the postings loaded for the account by the last GetData.
            this.ultraToolbarsManager1.Tools[strDel].SharedProps.Enabled = dtPoster.Rows.Count == 0 ? true : false;

            this.gridKonti.Enabled = true;


            if (_row >= 0)
            {
                string kontoNr = "";

                // The account number is read only when the field is editable, which is the case
                // for a newly added account. Its row position after reload is unknown, so it is
                // found again by number; otherwise the old grid row index is reused.
                if (tKontoNr.ReadOnly == false)
                {
                    // The number must be read before GetData, because GetData replaces _dsFinans
                    // with a new data set.
                    kontoNr = _dsFinans.Tables[DBFinansKonti.tableName].Rows[_RowNo][DfConstantsFixed.account_no].ToString();
                }

                // GetData already reselects the previously active account, and the code below then
                // overrides that choice.
                GetData(_row);

                if (kontoNr != "")
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in gridKonti.Rows)
                    {
                        if (r.Cells[DfConstantsFixed.account_no].Value.ToString() == kontoNr)
                        {
                            r.Activate();
                            r.Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    // The old index is reused as is, so it must still be within the reloaded rows,
                    // or this throws.
                    this.gridKonti.Rows[_row].Activate();
                    this.gridKonti.Rows[_row].Selected = true;
                }
            }
            else
            {
                GetData(0);
            }


            // Returns to the list tab, disables the detail groups and makes the number read-only
            // again, ending the edit state that AddKonto or RetKontoNummer started.
            this.mcTab.SelectedTab = this.mcTab.Tabs[0];
            this.gridKonti.Refresh();

            DbFunctionsAll.SetMemGroupEnable(this.gbKontokort, "");
            if(LicenseUtils.ModBudget) DbFunctionsAll.SetMemGroupEnable(this.gb_budget, "");

            _rowBeforeCancel = -1;


            this.tKontoNr.ReadOnly = true;

            tKontoNr.Focus();
            tKontoNr.SelectAll();

            Cursor.Current = Cursors.Default;
        }

    }

}
