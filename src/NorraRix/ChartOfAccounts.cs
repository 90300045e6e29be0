/*
 * Runs the chart-of-accounts form's two grids: gridKonti lists accounts with balances, and
 * gridPoster lists the postings of whichever account is active. GetData loads currencies, tax
 * codes and account balances, binds them to the grid and the detail controls, then restores the
 * layout and the previously active account. Activating a row reloads that account's postings and
 * enables delete only when it has none. The InitializeRow handlers style rows and fill
 * display-only columns from GlobalVar.tax_code_list, which GetData rebuilds.
 * get_financial_year_months writes period_from_month and period_to_month, which GetData passes to
 * the balance query.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using Z.BulkOperations;
using ToolLib;

namespace NorraRix
{
    public partial class ChartOfAccounts : Form
    {

        /// <summary>
        /// Fires for every account row. It styles the row by account type, fills a tax-code text
        /// cell and, with the budget module licensed, fills the deviation-from-budget percentages.
        /// </summary>
        private void gridKonti_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // These three columns are not in the query result, so they are added to the band here,
            // once, the first time any row is initialised; later rows find them already present.
            if (!e.Row.Band.Columns.Exists("str_tax_code")) e.Row.Band.Columns.Add("str_tax_code");
            if (!e.Row.Band.Columns.Exists("periode_pct")) e.Row.Band.Columns.Add("periode_pct");
            if (!e.Row.Band.Columns.Exists("total_pct")) e.Row.Band.Columns.Add("total_pct");

            // Only these three account types get a style; any other type keeps the default
            // appearance.
            switch (e.Row.Cells["KontoType"].Value.ToString())
            {
                case "Overskrift":
                    {
                        e.Row.Appearance.StyleResourceName = "color gray 50%";
                        break;
                    }
                case "Sammentælling":
                    {
                        e.Row.Appearance.StyleResourceName = "color gray 25%";
                        break;
                    }
                case "Sideskift":
                    {
                        e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                        break;
                    }
            }

            // An empty or non-numeric tax_code parses to 0. The lookup then finds no entry unless
            // the list has an id of 0, and the cell is left empty.
            int _tax_code;
            int.TryParse(Convert.ToString(e.Row.Cells["tax_code"].Value), out _tax_code);
            var sfc = GlobalVar.tax_code_list.Where(x => x.id == _tax_code).FirstOrDefault();
            string sfc_s = "";
            if (sfc != null) sfc_s = sfc.vat_code_txt;
            e.Row.Cells["str_tax_code"].Value = sfc_s;

            // Each percentage is computed only if the matching budget column came back from the
            // query. Unparsable amounts count as 0, and a zero budget yields 0.00 through cal_DG.
            if (LicenseUtils.ModBudget)
            {
                if (e.Row.Band.Columns.Exists("BUDGET_PERIODE"))
                {
                    decimal dec_total, dec_budget;
                    decimal.TryParse(Convert.ToString(e.Row.Cells["Perioden"].Value), out dec_total);
                    decimal.TryParse(Convert.ToString(e.Row.Cells["BUDGET_PERIODE"].Value), out dec_budget);

                    if (e.Row.Cells.Exists("periode_pct")) e.Row.Cells["periode_pct"].Value = cal_DG(dec_total, dec_budget);
                }
                if (e.Row.Band.Columns.Exists("BUDGET_TOTAL"))
                {
                    decimal dec_total, dec_budget;
                    decimal.TryParse(Convert.ToString(e.Row.Cells["Saldo"].Value), out dec_total);
                    decimal.TryParse(Convert.ToString(e.Row.Cells["BUDGET_TOTAL"].Value), out dec_budget);

                    if (e.Row.Cells.Exists("total_pct")) e.Row.Cells["total_pct"].Value = cal_DG(dec_total, dec_budget);
                }
            }
        }
        /// <summary>
        /// Moves to the second tab, but only when a real data row is active; Index -1 rules out
        /// header and summary rows.
        /// </summary>
        private void gridKonti_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridKonti.ActiveRow == null) return;
            if (gridKonti.ActiveRow.Index == -1) return;

            mcTab.SelectedTab = mcTab.Tabs[1];
        }
        private void gridKonti_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }
        /// <summary>
        /// Reloads the postings grid for the newly active account.
        /// </summary>
        private void gridKonti_AfterRowActivate(object sender, System.EventArgs e)
        {
            if (gridKonti.ActiveRow == null) return;
            if (gridKonti.ActiveRow.Index == -1) return;

            // get_budget_date is called before the postings reload, on every activation of a real
            // row.
            get_budget_date();

            // The account number can be edited only before an existing account is activated; once
            // a row is active, the field is locked.
            tKontoNr.ReadOnly = true;

            dtPoster.Clear();
            // A fresh BindingSource replaces the old one, so gridPoster is bound only to the new
            // account's postings.
            _bsPoster = new BindingSource();

            gridPoster.DataBindings.Clear();

            dtPoster = DBposter.GetPoster(gridKonti.ActiveRow.Cells["KontoNr"].Value.ToString());
            _bsPoster.DataSource = dtPoster;
            gridPoster.SetDataBinding(_bsPoster, "");

            // An account can be deleted only while it has no postings. For example, three postings
            // give Rows.Count 3 and the delete tool is disabled.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (dtPoster.Rows.Count == 0);

            this.Text = "Finans (" + gridKonti.ActiveRow.Cells["KontoNr"].Value.ToString() + ") " + gridKonti.ActiveRow.Cells["Beskrivelse"].Value.ToString();
        }
        private void gridKonti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
            }
        }

        /// <summary>
        /// Fires when gridPoster is bound. It hides every column, then shows and orders nine of
        /// them in the order they appear below.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int k = 0;

            var band = e.Layout.Bands[0];
            string[] filterCols = { "Dato", "BilagsNr", "Tekst", "Eksternt_BilagsNr", "Dim", "BelobRV", "MomsbelobRV", "TransAkt", "BelobVAL", "MomsbelobVAL", "Kurs", "MomsPct", "KontoNr", "Kurs", "Valuta", "tax_code" }; // skriv kolonner, som skal være med

            // Every column starts hidden and kept out of the column chooser. Only keys listed in
            // filterCols are put back into the chooser, so the user can show them later.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                if (filterCols.Any(band.Columns[i].Key.Equals)) band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            #region kolonner

            // k gives the visible order: Dato gets 1, then each shown column one more, up to
            // tax_code at 9.
            k++;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 40;
            band.Columns["Dato"].Header.VisiblePosition = k;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;

            k++;
            band.Columns["BilagsNr"].Header.Caption = "Bilagsnr";
            band.Columns["BilagsNr"].Width = 30;
            band.Columns["BilagsNr"].Header.VisiblePosition = k;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            k++;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 150;
            band.Columns["Tekst"].Header.VisiblePosition = k;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            k++;
            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eks.Bilags";
            band.Columns["Eksternt_BilagsNr"].Width = 60;
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = k;
            band.Columns["Eksternt_BilagsNr"].Hidden = false;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            k++;
            band.Columns["Dim"].Header.Caption = "Dimension";
            band.Columns["Dim"].Width = 40;
            band.Columns["Dim"].Header.VisiblePosition = k;
            band.Columns["Dim"].Hidden = false;
            band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;

            k++;
            band.Columns["BelobRV"].Header.Caption = "Beløb";
            band.Columns["BelobRV"].Width = 70;
            band.Columns["BelobRV"].Header.VisiblePosition = k;
            band.Columns["BelobRV"].Hidden = false;
            band.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["BelobRV"], true);

            k++;
            band.Columns["MomsbelobRV"].Header.Caption = "Momsbeløb";
            band.Columns["MomsbelobRV"].Width = 70;
            band.Columns["MomsbelobRV"].Header.VisiblePosition = k;
            band.Columns["MomsbelobRV"].Hidden = false;
            band.Columns["MomsbelobRV"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomsbelobRV"], true);

            k++;
            band.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            band.Columns["TransAkt"].Width = 70;
            band.Columns["TransAkt"].Header.VisiblePosition = k;
            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Center;

            k++;
            band.Columns["tax_code"].Header.Caption = "M.Kode";
            band.Columns["tax_code"].Width = 70;
            band.Columns["tax_code"].Header.VisiblePosition = k;
            band.Columns["tax_code"].Hidden = false;
            band.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["tax_code"].ValueList = null;
            // The dropdown shows each code's vat_short_code and stores its id. It reads
            // _dt_vat_code, which GetData fills before it binds gridPoster.
            band.Columns["tax_code"].ValueList = ultragrid_valuelist.datatable_to_valuelist(_dt_vat_code, "vat_short_code", "id", true);
            band.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["tax_code"].NullText = " ";
            band.Columns["tax_code"].SortIndicator = SortIndicator.Ascending;
            band.Columns["tax_code"].Style = ColumnStyle.DropDownList;
            band.Columns["tax_code"].TabStop = false;
            band.Columns["tax_code"].MinWidth = 60;
            band.Columns["tax_code"].MaxWidth = 70;

            // The four columns below get number formatting but stay hidden, so the user can add
            // them from the column chooser.
            band.Columns["BelobVAL"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["BelobVAL"], true);

            band.Columns["MomsbelobVAL"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomsbelobVAL"], true);

            band.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["Kurs"], true);

            band.Columns["MomsPct"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["MomsPct"], true);

            #endregion

            ultragrid.set_grid_override_settings(gridPoster, true, true, true, true, null, CellClickAction.CellSelect);
            // The layout is captured in df_grid_display_poster after the settings above and before
            // sel_displaylayout is called with the form's name.
            df_grid_display_poster = ultragrid.get_displaylayout(gridPoster);
            ultragrid.sel_displaylayout(gridPoster, this.Name);
        }
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            bool closed = false;
            // A missing or unparsable Closed value counts as open, and the row keeps its default
            // style.
            if (e.Row.Cells["Closed"].Value != null) bool.TryParse(e.Row.Cells["Closed"].Value.ToString(), out closed);
            if (closed)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
        }

        /// <summary>
        /// Builds one combo entry per month of the financial year. from_month gets the first
        /// month's text, and to_month gets the text of the month whose number matches today's.
        /// </summary>
        private List<combobox_values> get_financial_year_months(bool last_day_of_month, bool add_year, out string from_month, out string to_month)
        {
            List<combobox_values> list = new List<combobox_values>();

            from_month = "";
            to_month = "";

            // These fields are kept on the form as well as used here; GetData passes them to the
            // balance query.
            period_from_month = Convert.ToDateTime(GlobalVar.FromYear).Date;
            period_to_month = Convert.ToDateTime(GlobalVar.ToYear).Date;

            bool first = true;

            DateTime start = period_from_month;
            DateTime end = period_to_month;

            if (LicenseUtils.ModBudget)
            {
                // calculate year difference
                object v = cb_budget_account_years.Value;
                int _v;
                int.TryParse(Convert.ToString(v), out _v);

                // A chosen budget year moves the whole range by the year difference. For example,
                // with the year starting 2024-01-01 and 2025 chosen, diff_years is 1, so the loop
                // covers 2025. A value of 0 or the same year leaves the range unchanged.
                int diff_years = _v - start.Year;
                if (_v != 0 && diff_years != 0)
                {
                    start = start.AddYears(diff_years);
                    end = end.AddYears(diff_years);
                }
            }

            // The end is exclusive. For example, 2024-01-01 to 2024-12-31 gives January to
            // December, 12 entries, because 2024-12-01 is still before the end.
            while (start < end)
            {
                Months m = (Months)start.Month;

                if (first)
                {
                    from_month = SystemEnums.GetDescription(m) + " - " + start.Year;
                    first = false;
                }
                // This is checked on every month, so with a range longer than a year the later
                // match wins. If no month in the range has today's month number, to_month stays
                // empty.
                if ((int)m == DateTime.Now.Month) to_month = SystemEnums.GetDescription(m) + " - " + start.Year;

                combobox_values cb = new combobox_values();

                // With last_day_of_month set, the value is one day before the same day next month.
                // For example, 2024-01-01 becomes 2024-01-31.
                if (last_day_of_month) cb.ValueMember = (start.Date.AddMonths(1).AddDays(-1)).ToString();
                else cb.ValueMember = (start.Date).ToString();

                cb.DisplayMember = SystemEnums.GetDescription(m) + " - " + start.Year;
                list.Add(cb);

                start = start.AddMonths(1);
            }

            return list;
        }
        /// <summary>
        /// Always returns two entries, the current financial year and the one after. For example,
        /// 2024 to 2024 gives "2024" and "2025"; 2023 to 2024 gives "2023 - 2024" with value 2023,
        /// then "2024 - 2025" with value 2024.
        /// </summary>
        private List<combobox_values> get_financial_years()
        {
            List<combobox_values> list = new List<combobox_values>();
            int start = 0;
            int end = 0;

            start = Convert.ToDateTime(GlobalVar.FromYear).Date.Year;
            end = Convert.ToDateTime(GlobalVar.ToYear).Date.Year;

            using (db_conn db = new db_conn())
            {
                var gc0 = new combobox_values();
                gc0.ValueMember = Convert.ToString(start);
                if (start == end) gc0.DisplayMember = start.ToString();
                else gc0.DisplayMember = start + " - " + end;
                list.Add(gc0);

                var gc1 = new combobox_values();
                gc1.ValueMember = Convert.ToString(start + 1);
                if (start == end) gc1.DisplayMember = (start + 1).ToString();
                else gc1.DisplayMember = (start + 1) + " - " + (end + 1);
                list.Add(gc1);
            }

            return list;
        }

        /// <summary>
        /// Returns how far dec_total lies from dec_budget, as a percentage of the budget, rounded
        /// to two decimals with midpoints away from zero. For example, total 120 and budget 100
        /// give 20.00. Total 1 and budget 3 give -66.666…, rounded to -66.67.
        /// </summary>
        decimal cal_DG(decimal dec_total, decimal dec_budget)
        {
            decimal arg = default(decimal);

            // Check for division by zero
            if (dec_budget != (new decimal(0, 0, 0, false, 2)))
            {
                // Calculate adjustment percent
                arg = Math.Round((new decimal(100) * ((dec_total - dec_budget) / dec_budget)), 2, MidpointRounding.AwayFromZero);
            }
            else arg = (new decimal(0, 0, 0, false, 2));

            return arg;
        }
        /// <summary>
        /// Rebuilds all data sources and bindings, then reselects the account that was active
        /// before the reload. The activerow argument is not read.
        /// </summary>
        private void GetData(int activerow)
        {
            // aa records how far loading got. The catch at the end shows it as the error code, so
            // a failure can be placed within the steps below.
            string aa = "0";
            try
            {

                bool reload = false;

                int tab = mcTab.SelectedTab.Index;
                int active_rowindex = 0;
                int VisibleIndex = -1;
                if (gridKonti.ActiveRow != null)
                {
                    active_rowindex = gridKonti.ActiveRow.Index;
                    VisibleIndex = gridKonti.ActiveRow.VisibleIndex;
                }

                bool load_layout = true;
                // The grid layout is copied before rebinding and loaded again afterwards, so the
                // user's column and sort settings survive the reload.
                UltraGridLayout layout = new UltraGridLayout();
                if (load_layout) layout.CopyFrom(gridKonti.DisplayLayout);

                string _finans_no = "";

                // With no active row, ActiveRow is null, the catch leaves _finans_no empty, and
                // the first row is selected at the end.
                try
                {
                    _finans_no = gridKonti.ActiveRow.Cells["KontoNr"].Value.ToString();
                }
                catch
                {
                    _finans_no = "";
                }

                // The detail controls are unbound first. Adding a second binding to the same
                // property of a control makes DataBindings.Add throw, so repeated calls need this
                // step.
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbKontokort);

                DataTable dt = new DataTable();
                using (db_conn db = new db_conn())
                {
                    dt = db_currency_func.get_all_currency(db.da);
                    _dt_vat_code = db_tax_code_func.get_all_tax_code(db.da);
                    // The list is replaced even when no tax codes exist. It is left empty then,
                    // and the InitializeRow handlers find no text.
                    GlobalVar.tax_code_list = new List<tax_code_class.tax_code_data>();
                    if (_dt_vat_code.Rows.Count > 0) GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(_dt_vat_code);
                }
                cbValuta.DataSource = dt;
                cbValuta.DisplayMember = "Valuta";
                cbValuta.ValueMember = "Valuta";

                _DBFinans = new DBFinansKonti();

                _dtFinans = new DataTable();
                _bsFinans = new BindingSource();
                _dsFinans = new DataSet();
                _bsPoster = new BindingSource();
                DBposter = new DBFinansposter();
                dtPoster = new DataTable();

                #region opbyg dt

                aa = "1";
                DateTime start_date = Convert.ToDateTime(GlobalVar.FromYear).Date;
                DateTime end_date = Convert.ToDateTime(GlobalVar.ToYear).Date;
                // Balances are queried for the whole financial year together with the month range
                // stored in the period fields.
                _dtFinans = DBFinansKontiFunc.get_finansKonti_with_saldo_period(start_date, end_date, period_from_month, period_to_month);


                if (_dtFinans.Rows.Count > 0)
                {
                    try
                    {
                        // A failure here is reported, but loading continues with the untotalled
                        // table.
                        _dtFinans = GlobalFunctionsFunc.BalanceCalculateTotaling(_dtFinans);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fejl i sammentælling" + "\nGennemgå finanskonti for evt. fejl!" + "\n\nMeddelse: " + ex.Message, "www.ledger.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                    // This block runs even when the query returned no rows.
                    try
                    {
                        bool remove_period_col = false;
                        foreach (DataColumn col in _dtFinans.Columns)
                        {
                            if (col.ColumnName == "PERIODE")
                            {
                                remove_period_col = true;
                                break;
                            }
                        }

                        // When the query returns the newer PERIODE and TOTAL columns, the old
                        // Perioden and Saldo columns are dropped and the new ones take their
                        // names. gridKonti_InitializeRow reads amounts under those names.
                        if (remove_period_col)
                        {
                            _dtFinans.Columns.Remove("Perioden");
                            _dtFinans.Columns.Remove("Saldo");

                            // Skift navn til gamle kolonne navne
                            _dtFinans.Columns["PERIODE"].ColumnName = "Perioden";
                            _dtFinans.Columns["TOTAL"].ColumnName = "Saldo";
                            _dtFinans.AcceptChanges();
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                #endregion

                #region bind
                aa = "2_0";
                _dsFinans.Tables.Add(_dtFinans);
                _dsFinans.AcceptChanges();
                aa = "2_1";
                _bsFinans.DataSource = _dsFinans;
                aa = "2_2";
                // The BindingSource looks up this name among the DataSet's tables, so the binding
                // works only if the table from the query carries it.
                _bsFinans.DataMember = "FinansKonti";
                aa = "2_3 - _dtFinans.Rows.Count: " + _dtFinans.Rows.Count;
                gridKonti.SetDataBinding(_bsFinans, "");

                aa = "2_4";

                // Each detail control follows the current item of _bsFinans, so moving in the grid
                // updates all of them together.
                tKontoNr.DataBindings.Add("Text", _bsFinans, "KontoNr");
                tBeskrivelse.DataBindings.Add("Text", _bsFinans, "Beskrivelse");
                tType.DataBindings.Add("Text", _bsFinans, "Type");
                aa = "3";
                tKontoType.DataBindings.Add("Text", _bsFinans, "KontoType");
                tMomskode.DataBindings.Add("Text", _bsFinans, "Momskode");

                cb_tax_code.DataBindings.Add("Value", _bsFinans, "tax_code");
                // With OnValidation, a checkbox writes back to the row only when the control is
                // validated, not on every click.
                CbxAccrual.DataBindings.Add("Checked", _bsFinans, "accrual", true, DataSourceUpdateMode.OnValidation);

                cbValuta.DataBindings.Add("Value", _bsFinans, "Valuta");
                eCountSetup.DataBindings.Add("Text", _bsFinans, "Sammentaelling");
                tForcdDim.DataBindings.Add("Checked", _bsFinans, "TvungenDim", true, DataSourceUpdateMode.OnValidation);
                tBlocked.DataBindings.Add("Checked", _bsFinans, "Blocked", true, DataSourceUpdateMode.OnValidation);

                tbCFrom.DataBindings.Add("Text", _bsFinans, "CFrom");
                tbCTo.DataBindings.Add("Text", _bsFinans, "CTo");
                eLineText.DataBindings.Add("Text", _bsFinans, "LineText");
                #endregion

                #region poster

                dtPoster.Clear();
                // tKontoNr is bound by now, so this loads postings for the current item of the new
                // binding, which is the first account until the reselect below.
                dtPoster = DBposter.GetPoster(tKontoNr.Text);
                _bsPoster.DataSource = dtPoster;
                gridPoster.SetDataBinding(_bsPoster, "");
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (dtPoster.Rows.Count == 0);
                #endregion

                aa = "4";


                if (load_layout) gridKonti.DisplayLayout.Load(layout, PropertyCategories.All);
                // The account is found again by its number rather than by index, because the row
                // order can change after a reload.
                UltraGridRow _row = gridKonti.Rows.FirstOrDefault(r => r.Cells["KontoNr"].Value.ToString() == _finans_no);

                // If the account is gone or hidden by a filter, the first row is activated
                // instead. An empty grid is left with no active row.
                if (_row != null)
                {
                    if (!_row.IsFilteredOut)
                    {
                        _row.Activate();
                        gridKonti.ActiveRow.Selected = true;
                    }
                    else if (_row.IsFilteredOut)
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + "Fejlkode: " + aa, "fejl i load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

    }
}
