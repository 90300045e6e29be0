/*
 * Maintains one company's financial periods in a grid. A maintainer can change the status of a
 * single month period, or add the rows for a new financial year. Load fills the status lists and
 * calls GetData, which reloads the period table and binds it to the grid and the status combo.
 * When the company has no periods yet, GetData also imports them from older period tables and
 * handles earlier primo postings. The toolbar's edit, save and cancel switch the form in and out
 * of an edit mode. The new-year button checks its dates against _ThisUltimoDate, builds and
 * inserts the rows through CreateNewYearPerioder, then calls GetData again and rebuilds
 * GlobalVar.finance_period_list.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ToolLib;
using System.Collections.Generic;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using DateTimeSpan = ToolLib.DateTimeSpanClass.DateTimeSpan;

namespace NorraRix
{
    public partial class finance_period : System.Windows.Forms.Form
    {
        /// <summary>
        /// GetData replaces this table, the binding source and the data set on every call, so other
        /// code must not keep references to the old instances across a reload.
        /// </summary>
        private DataTable _dtFinansPrimoPerioder = new DataTable();
        private BindingSource _bsFinansPrimoPerioder = new BindingSource();
        /// <summary>
        /// Holds the single loaded period table. The binding source reaches it through the member
        /// name finance_period, and the save and cancel toolbar actions pass it on by that same
        /// name.
        /// </summary>
        private DataSet _dsFinansPerioder = new DataSet();

        /// <summary>
        /// Receives the designer caption before the constructor sets a new title.
        /// </summary>
        public string _thisFormText = String.Empty;
        DataTable _dtPeriodeStatus = new DataTable();
        /// <summary>
        /// Only its enum type is used, to build the status tables in Load; the value itself is
        /// never read for logic.
        /// </summary>
        finance_period_status _periodeStatus = finance_period_status.open;
        finance_balance_account_type _financial_balance_account_type = finance_balance_account_type.none;
        finance_account_type _finance_account_type = finance_account_type.debit;
        /// <summary>
        /// Created and shown in Load and disposed in Shown. It also carries progress text while
        /// GetData imports old periods.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Last known ultimo date, read by buNewYearCreate_Click. GetData sets it to 1 January 1900
        /// when no usable period exists, and that value turns off the check that a new year must
        /// start right after it.
        /// </summary>
        public DateTime _ThisUltimoDate;
        /// <summary>
        /// Set only by GetData, from the last row of the primo period query. It is compared with
        /// the ultimo date to choose how the new-year defaults are computed.
        /// </summary>
        public DateTime _ThisPrimoDate;

        // ---------- Constructor [ Finansperioder ] -------------
        public finance_period()
        {
            // Must run first, because every statement after it uses controls that it creates.
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets a process-wide language prefix on the shared cache, so it affects more than
            // this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // set [menu tab]
            _thisFormText = this.Text;
            this.Text = "Landaro Business+ Finansperioder";

            // Builds the ribbon tab for this form by name. The handlers below look up tools by the
            // keys edit, save, cancel, refresh and exitform, so this tab must contain them.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Default;
        }


        // ************** Load event [ Finansperioder ] *******************  LANGUAGE IS CONFIG
        private void finance_period_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused control does, so the
            // shared shortcuts work anywhere on the form.
            this.KeyPreview = true;

            // start waitform
            this._runWaitForm = new SplashScreen.CWaitFormSmall();
            // Shown here and closed again in finance_period_Shown, or in the catch below if
            // loading fails.
            this._runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Finansperioder ]..", 500);
            try
            {
                _periodeStatus = finance_period_status.open;
                _dtPeriodeStatus = SystemEnums.EnumToDataTable(_periodeStatus.GetType());
                // Walks the rows backwards so that removing a row cannot shift the index of a row
                // not yet visited. Only the row whose Name is closed is dropped, which keeps that
                // status out of the editable combo.
                for (int i = _dtPeriodeStatus.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = _dtPeriodeStatus.Rows[i];
                    string _name = Convert.ToString(row["Name"]);
                    if (_name == "closed") row.Delete();
                }
                // Commits the deletions so the deleted row leaves the table and does not reach the
                // combo.
                _dtPeriodeStatus.AcceptChanges();
                this.cbPeriodeStatus.DataSource = _dtPeriodeStatus;
                this.cbPeriodeStatus.DisplayMember = "Description";
                this.cbPeriodeStatus.ValueMember = "ID";
                this.lStatusText.Text = "BEMÆRK:\n\n" + 
                                        "STATUS [Åben] => Periode er åben for bogføring.\n" +
                                        "STATUS [Spærret] => Periode er spærret for bogføring. Kan åbnes igen!";

                // The hidden combo holds the full status table, closed included, and serves as the
                // grid's value list. This way status_type shows its description, not the number.
                this.cb_periode_status_value_list.DataSource = SystemEnums.EnumToDataTable(_periodeStatus.GetType());
                this.cb_periode_status_value_list.DisplayMember = "Description";
                this.cb_periode_status_value_list.ValueMember = "ID";

                // Loads and binds the periods. Any exception in this try block, including one from
                // GetData, ends in the catch, which closes the wait form and then the form.
                GetData();
            }
            catch
            {
                // On failure the wait form is closed and disposed here, and the form closes before
                // it is ever shown.
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                this._runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                this.Close();
            }
             
        }

        // *************** Shown *****************************
        private void finance_period_Shown(object sender, EventArgs e)
        {
            // Closes the wait form that Load left open; this only works if Load ran to completion.
            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            this._runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            this.Focus();

            // ---------------------------- Grid -------------------------------------
            // Fokus på grid og lastrow.
            gridFinansPrimoPerioder.Selected.Rows.Clear();
            // Clears the selection first, so that only the last row ends up selected and active.
            gridFinansPrimoPerioder.ActiveRow = null;
            // With no rows there is nothing to edit, so the edit tool is disabled. Otherwise the
            // last row, the newest period, becomes active.
            if (gridFinansPrimoPerioder.Rows.Count > 0)
            {
                gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Activate();
                gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Selected = true;
                this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            }
            else
            {
                this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            }
            gridFinansPrimoPerioder.Focus();
        }

        // *************** KEYDOWN *****************************
        private void finance_period_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the key event to the shared shortcut handler, which decides
            // what each key does on this form.
            shortcuts _sh = new shortcuts();
            _sh.name = this.Name;
            _sh.keys_pressed = e;
            shortcuts.run_general_shortcuts(_sh);
        }

        // ********************************* GetData *********************** LANGUAGE IS CONFIG
        private void GetData()
        {
            using (db_conn conn = new db_conn())
            {
                // Fresh instances on each call mean a reload drops any edits still pending in the
                // old data set.
                this._dtFinansPrimoPerioder = new DataTable();
                this._bsFinansPrimoPerioder = new BindingSource();
                this._dsFinansPerioder = new DataSet();

                // bs
                // unbind UltraGrid.
                this.gridFinansPrimoPerioder.DataSource = null;
                // The grid and the combo are unbound before the data is replaced, so neither keeps
                // pointing at the discarded table.
                this.gridFinansPrimoPerioder.DataMember = null;

                // unbind combo
                this.gridFinansPrimoPerioder.DataBindings.Clear();
                // Clearing the old binding is needed before Value is bound again at the end of
                // this method, which would otherwise add a second binding on the same property.
                this.cbPeriodeStatus.DataBindings.Clear();

                // Clerar cache.
                DbFunctionsAll.ClearBindingInControl(this.gbFinansPerioder);

                // get data
                this._dtFinansPrimoPerioder = db_finance_period_func.get_finance_period(conn.da);

                // set ds
                this._dsFinansPerioder.Tables.Add(this._dtFinansPrimoPerioder);
                // Marks the loaded rows unchanged, so only later edits count as changes when the
                // save action runs.
                this._dsFinansPerioder.AcceptChanges();

                // set bs
                this._bsFinansPrimoPerioder.DataSource = this._dsFinansPerioder;
                // The member name requires the table from get_finance_period to be named
                // finance_period.
                this._bsFinansPrimoPerioder.DataMember = "finance_period";

                // Existing periods: the new-year fields are derived from the last row. No periods:
                // defaults are set and the older tables are imported.
                if (this._dsFinansPerioder.Tables[0].Rows.Count > 0)
                {
                    // The last row's start_date becomes the last ultimo date. In rows built by
                    // CreateNewYearPerioder the ultimo row (month 100) has start_date equal to the
                    // year's end date, so when that row comes last this is the last year's end.
                    try
                    {
                        // start and end date
                        this._ThisUltimoDate = DateTime.Parse(this._dsFinansPerioder.Tables[0].Rows[this._dsFinansPerioder.Tables[0].Rows.Count - 1]["start_date"].ToString());
                        this.dtmSidsteUltimoDate.Value = this._ThisUltimoDate;

                        // primo date
                        DataTable _dtPrimo = new DataTable();
                        _dtPrimo = db_finance_period_func.get_finance_primo_period(conn.da);
                        // A primo query that returns no rows makes the index -1 and throws; the
                        // catch below then resets every date to its default.
                        this._ThisPrimoDate = DateTime.Parse(_dtPrimo.Rows[_dtPrimo.Rows.Count - 1]["start_date"].ToString());
                        // Only the Years part of the comparison is used. A zero or positive value
                        // leads to the same calculation, and a negative value leaves the
                        // designer's dates in place.
                        DateTimeSpan span = DateTimeSpan.CompareDates(this._ThisPrimoDate, this._ThisUltimoDate);

                        // same year
                        if (span.Years == 0)
                        {
                            // The new year starts the day after the last ultimo and ends at the
                            // end of the month eleven months later. A start in July therefore
                            // gives an end in the following June, twelve months in all.
                            this.dtmStartNewYear.Value = this._ThisUltimoDate.AddDays(1);
                            DateTime newdto = this.dtmStartNewYear.DateTime.AddMonths(11);
                            this.dtmEndNewYear.Value = DatesClass.GetEndDateOfMonth(newdto.Month, newdto.Year);
                        }// diff years
                        else if (span.Years > 0)
                        {
                            this.dtmStartNewYear.Value = this._ThisUltimoDate.AddDays(1);
                            DateTime newdto = this.dtmStartNewYear.DateTime.AddMonths(11);
                            this.dtmEndNewYear.Value = DatesClass.GetEndDateOfMonth(newdto.Month, newdto.Year);
                        }
                    }
                    catch 
                    {
                        // The 1900 value is the marker that buNewYearCreate_Click tests for, and a
                        // null value shows the editor's NullText.
                        this._ThisUltimoDate = new DateTime(1900, 1, 1);
                        this.dtmSidsteUltimoDate.Value = null;
                        this.dtmStartNewYear.Value = new DateTime(DateTime.Today.Year, 1, 1);
                        this.dtmEndNewYear.Value = new DateTime(DateTime.Today.Year, 12, 31);
                    }
                }
                else
                {
                    // No periods for the active company: the same defaults as the catch above, a
                    // calendar year of the current year.
                    this._ThisUltimoDate = new DateTime(1900, 1, 1);
                    this.dtmSidsteUltimoDate.Value = null;
                    this.dtmStartNewYear.Value = new DateTime(DateTime.Today.Year, 1, 1);
                    this.dtmEndNewYear.Value = new DateTime(DateTime.Today.Year, 12, 31);

                    // ------------------ Opret finansperioder fra golbas ------------------------
                    int CompanyId = GlobalVar.ActiveId;
                    // _year holds the first old row's YearStart. The loop below skips every old
                    // row with that same YearStart, so only the later years are imported.
                    int _year = 0;
                    int _yearStart = 0;
                    // Both queries filter on the active company. The import runs only when old
                    // periods exist and this company has no new ones.
                    DataTable _dtGetAllPeriod = db_finance_period_func.get_finance_period(conn.da, CompanyId);
                    DataTable _dtOldFinancePeriode1 = db_finance_period_func.get_old_finance_period(conn.da, CompanyId);
                    if (_dtOldFinancePeriode1.Rows.Count > 0 && _dtGetAllPeriod.Rows.Count == 0)
                    {
                        // TryParse leaves the value at 0 when YearStart is not a number.
                        int.TryParse(_dtOldFinancePeriode1.Rows[0]["YearStart"].ToString(), out _year);
                        foreach (DataRow row in _dtOldFinancePeriode1.Rows)
                        {
                            int.TryParse(row["YearStart"].ToString(), out _yearStart);
                            _runWaitForm.settext1("Opretter nye perioder..  [ '" + _yearStart.ToString() + "' ]", 50);
                            // Rows of the first old year are skipped here, as set up by _year
                            // above.
                            if (_yearStart != _year)
                            {
                                int _status_type = 0;
                                // Maps the old status text to a number: Lukket gives 2, Åben gives
                                // 0 and Spærret gives 1. Any other text keeps 0.
                                if (row["StatusType"].ToString() == "Lukket")
                                    _status_type = 2;
                                else if (row["StatusType"].ToString() == "Åben")
                                    _status_type = 0;
                                else if (row["StatusType"].ToString() == "Spærret")
                                    _status_type = 1;
                                try
                                {
                                    // new row in [ _dsFinansPerioder ] for [ GRIE ].
                                    DataRow drFin = this._dsFinansPerioder.Tables[0].NewRow();
                                    drFin["Company"] = CompanyId;
                                    // Copies month, dates and year fields from the old row
                                    // unchanged. The amounts start at zero and is_closed at 0.
                                    drFin["month"] = row["month"];
                                    drFin["start_date"] = row["StartDate"];
                                    drFin["end_date"] = row["EndDate"];
                                    drFin["year_text"] = row["YearText"];
                                    drFin["year_start"] = row["YearStart"];
                                    drFin["year_end"] = row["YearEnd"];

                                    // set value on balance per. [ Primo mnd. ]
                                    drFin["amount_primo"] = 0.00M;
                                    drFin["amount_ultimo"] = 0.00M;
                                    drFin["amount_primo_VAL"] = 0.00M;
                                    drFin["amount_ultimo_VAL"] = 0.00M;

                                    drFin["status_type"] = _status_type;
                                    drFin["is_closed"] = 0;

                                    // add to _ds...
                                    this._dsFinansPerioder.Tables[0].Rows.Add(drFin);
                                    // Each added row is committed at once, so the table holds only
                                    // unchanged rows when the insert loop below runs.
                                    this._dsFinansPerioder.AcceptChanges();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("err: " + ex.Message);
                                }
                            }
                        }
                        // save
                        _runWaitForm.settext1("Gemmer nye perioder..  [ '" + _yearStart.ToString() + "' ]", 50);
                        // The bound table was empty before the import, so this loop inserts
                        // exactly the imported rows, one database insert per row index.
                        for (int i = 0; i < this._dsFinansPerioder.Tables[0].Rows.Count; i++)
                        {
                            DbFunctionsAll.DoInsert_WOC(this._dsFinansPerioder.Tables[0], i, 1, true, conn.cn);
                        }
                        // Reload to Globale
                        _runWaitForm.settext1("Opdater global variable..  [ '" + _yearStart.ToString() + "' ]", 50);
                        // The global period list is rebuilt from the database after the insert,
                        // and stays an empty list if the query returns no rows.
                        GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                        DataTable _dtFinansPeriode = db_finance_period_func.get_finance_period(conn.da);
                        if (_dtFinansPeriode.Rows.Count > 0)
                        {
                            GlobalVar.finance_period_list = list_converter.make_finance_period_list_from_table(_dtFinansPeriode);
                        }

                        // set dato.
                        try
                        {
                            // start and end date
                            this._ThisUltimoDate = DateTime.Parse(this._dsFinansPerioder.Tables[0].Rows[this._dsFinansPerioder.Tables[0].Rows.Count - 1]["start_date"].ToString());
                            this.dtmSidsteUltimoDate.Value = this._ThisUltimoDate;

                            // primo date
                            DataTable _dtPrimo = new DataTable();
                            // Same date derivation as above, except that the primo query is given
                            // the company id.
                            _dtPrimo = db_finance_period_func.get_finance_primo_period(conn.da,CompanyId);
                            this._ThisPrimoDate = DateTime.Parse(_dtPrimo.Rows[_dtPrimo.Rows.Count - 1]["start_date"].ToString());
                            DateTimeSpan span = DateTimeSpan.CompareDates(this._ThisPrimoDate, this._ThisUltimoDate);

                            // same year
                            if (span.Years == 0)
                            {
                                this.dtmStartNewYear.Value = this._ThisUltimoDate.AddDays(1);
                                DateTime newdto = this.dtmStartNewYear.DateTime.AddMonths(11);
                                this.dtmEndNewYear.Value = DatesClass.GetEndDateOfMonth(newdto.Month, newdto.Year);
                            }// diff years
                            else if (span.Years > 0)
                            {
                                this.dtmStartNewYear.Value = this._ThisUltimoDate.AddDays(1);
                                DateTime newdto = this.dtmStartNewYear.DateTime.AddMonths(11);
                                this.dtmEndNewYear.Value = DatesClass.GetEndDateOfMonth(newdto.Month, newdto.Year);
                            }
                        }
                        catch
                        {
                            this._ThisUltimoDate = new DateTime(1900, 1, 1);
                            this.dtmSidsteUltimoDate.Value = null;
                            this.dtmStartNewYear.Value = new DateTime(DateTime.Today.Year, 1, 1);
                            this.dtmEndNewYear.Value = new DateTime(DateTime.Today.Year, 12, 31);
                        }

                        // Old Primo Balance
                        DataTable _dtOldFinancePrimoPeriode1 = db_finance_period_func.get_old_finance_primo_period(conn.da, CompanyId);
                        // Older primo postings are found per old primo period. The user chooses
                        // whether the first year's opening postings are kept or all of them are
                        // deleted.
                        if (_dtOldFinancePrimoPeriode1.Rows.Count > 0)
                        {
                            DialogResult _dlgResult = MessageBoxLandaroUtil.Show(
                                                                              "Tidligere primoposter!",
                                                                              "Er åbningsposter oprettet via, Landaro Business+ åbningsmetode?" +
                                                                              "\n\n" +
                                                                              "Ja=Åbningsposter bevares og flyttes til bilagsnummer [1]\nalle andre primoposter slettes!" +
                                                                              "\n\n" +
                                                                              "Nej=Alle tidligere primoposter slettes!",
                                                                              MessageBoxButtons.YesNo,
                                                                              MessageBoxIcon.Question);
                            // yes
                            if (_dlgResult == DialogResult.Yes)
                            {
                                // Zero-based counter over the old primo periods. Only index 1, the
                                // second period in the query's order, is handled as the first year
                                // whose postings are kept.
                                int grid__2 = -1;
                                foreach (DataRow rowgrid in _dtOldFinancePrimoPeriode1.Rows)
                                {
                                    grid__2 = grid__2 + 1;

                                    DateTime oldDate = DateTime.Today;
                                    // When parsing fails, TryParse sets oldDate to
                                    // DateTime.MinValue, so the Today value does not survive a bad
                                    // StartDate.
                                    DateTime.TryParse(rowgrid["StartDate"].ToString(), out oldDate);

                                    // The month is not zero-padded. A StartDate in March gives the
                                    // text ending in 3- followed by the year, and postings are
                                    // matched on exactly that text.
                                    string _primo_tekst = "Overført driftresultat til " + oldDate.Month + "-" + oldDate.Year.ToString();

                                    DataTable _dt1 = db_finance_poster_func.get_all_finans_poster_by_bilag_0_and_primo_text(_primo_tekst, CompanyId, conn.da);
                                    // For the period at index 1, postings with the matching text
                                    // get BilagsNr 1 and are written back. For every other period,
                                    // the matching postings are deleted.
                                    if (grid__2 == 1)
                                    {
                                        if (_dt1.Rows.Count > 0)
                                        {
                                            this._runWaitForm.settext1("#1: 1. års poster..[ '" + _primo_tekst + "' ]");
                                            int row_1 = -1;
                                            foreach (DataRow dr in _dt1.Rows)
                                            {
                                                row_1 = row_1 + 1;
                                                string _tekst1 = dr["Tekst"].ToString();
                                                if (_tekst1 == _primo_tekst)
                                                {
                                                    // row_1 mirrors the foreach position, so the row
                                                    // changed and then updated by index is the same row
                                                    // as dr.
                                                    _dt1.Rows[row_1]["BilagsNr"] = 1;
                                                    _dt1.AcceptChanges();
                                                    DbFunctionsAll.DoUpdate_WOC(_dt1, row_1, 1, true, "Id", conn.cn);
                                                }
                                            }
                                        }

                                        // Every posting this query returns for the period's date
                                        // is moved to BilagsNr 1, without a text check.
                                        DataTable _dt2 = db_finance_poster_func.get_all_finans_poster_by_bilag_0_and_made_for_debitor_kreditor(oldDate, CompanyId, conn.da);
                                        if (_dt2.Rows.Count > 0)
                                        {
                                            int row_2 = -1;
                                            foreach (DataRow dr1 in _dt2.Rows)
                                            {
                                                this._runWaitForm.settext1("#2: 1. års poster..[ '" + dr1["Tekst"].ToString() + "' ]");
                                                row_2 = row_2 + 1;
                                                _dt2.Rows[row_2]["BilagsNr"] = 1;
                                                _dt2.AcceptChanges();
                                                DbFunctionsAll.DoUpdate_WOC(_dt2, row_2, 1, true, "Id", conn.cn);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Yes branch, every period except index 1: only rows whose
                                        // Tekst equals the primo text exactly are deleted.
                                        if (_dt1.Rows.Count > 0)
                                        {
                                            this._runWaitForm.settext1("Sletter primoposter..  [ '" + _primo_tekst + "' ]");
                                            int row_1 = -1;
                                            foreach (DataRow dr in _dt1.Rows)
                                            {
                                                row_1 = row_1 + 1;
                                                string _tekst1 = dr["Tekst"].ToString();
                                                if (_tekst1 == _primo_tekst)
                                                {
                                                    DbFunctionsAll.DoDelete_WOC(_dt1, row_1, "Id", conn.cn);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // no
                            else
                            {
                                // No branch: for every old primo period, the postings matching its
                                // text are deleted, and none are moved to BilagsNr 1.
                                foreach (DataRow rowgrid in _dtOldFinancePrimoPeriode1.Rows)
                                {

                                    DateTime oldDate = DateTime.Today;
                                    DateTime.TryParse(rowgrid["StartDate"].ToString(), out oldDate);

                                    string _primo_tekst = "Overført driftresultat til " + oldDate.Month + "-" + oldDate.Year.ToString();
                                    DataTable _dt1 = db_finance_poster_func.get_all_finans_poster_by_bilag_0_and_primo_text(_primo_tekst, CompanyId, conn.da);
                                    if (_dt1.Rows.Count > 0)
                                    {
                                        this._runWaitForm.settext1("Sletter gamle primoposter..  [ '" + _primo_tekst + "' ]", 50);
                                        int row_1 = -1;
                                        foreach (DataRow dr in _dt1.Rows)
                                        {
                                            row_1 = row_1 + 1;
                                            string _tekst1 = dr["Tekst"].ToString();
                                            if (_tekst1 == _primo_tekst)
                                            {
                                                // Deletes by row index with Id as the key column,
                                                // like the delete in the Yes branch.
                                                DbFunctionsAll.DoDelete_WOC(_dt1, row_1, "Id", conn.cn);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // ------------------ Opret finansperioder fra golbas ------------------------

                // bind UltraGrid.
                this.gridFinansPrimoPerioder.SetDataBinding(this._bsFinansPrimoPerioder, "");
                // Binds the status combo to status_type of the current row. ReadValue shows the
                // current row's value at once instead of waiting for a position change.
                this.cbPeriodeStatus.DataBindings.Add("Value", this._bsFinansPrimoPerioder, "status_type").ReadValue();
            }
        }

        // *************** ClickEdit [Periode] ********************* LANGUAGE IS CONFIG
        private void ClickEdit()
        {
            // Editing needs an active row and exactly one selected row. Otherwise the method does
            // nothing and shows no message.
            if (this.gridFinansPrimoPerioder.ActiveRow != null)
            {
                if (this.gridFinansPrimoPerioder.Selected.Rows.Count == 1)
                {
                    // Month 0 (primo) and month 100 (ultimo) rows are refused with a message. Only
                    // the month rows between them can be edited.
                    if (this.gridFinansPrimoPerioder.ActiveRow.Cells["month"].Value.ToString() != "0" && 
                        this.gridFinansPrimoPerioder.ActiveRow.Cells["month"].Value.ToString() != "100")
                    {
                        // Hiding the control box and disabling exitform, the grid, the list tab
                        // and the new-year group together keep the user on the edit tab until save
                        // or cancel restores them.
                        this.ControlBox = false;

                        // Tab 1 is enabled before it is selected, and it is selected only when the
                        // list tab is the current one.
                        this.tcFinansPerioder.Tabs[1].Enabled = true;
                        if (this.tcFinansPerioder.SelectedTab.Index == 0)
                        {
                            this.tcFinansPerioder.SelectedTab = this.tcFinansPerioder.Tabs[1];
                            this.tcFinansPerioder.ActiveTab = this.tcFinansPerioder.Tabs[1];
                        }
                        // Save and cancel run the reverse of this block, so the two must stay in
                        // step.
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        this.ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                        this.gridFinansPrimoPerioder.Enabled = false;
                        this.tcFinansPerioder.Tabs[0].Enabled = false;
                        this.gbNewYear.Enabled = false;

                        // ekstra
                        this.cbPeriodeStatus.ReadOnly = false;
                    }
                    else
                    {
                        MessageBox.Show("Primo- Ultimo- perioder kan ikke ændres!",
                                        "www.erp-vendor.example",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                }
            }
        }

        // ******************************* Metode : CreateNewYearPerioder *********************** LANGUAGE IS CONFIG
        public bool CreateNewYearPerioder(DataTable _dtNewYear,DateTime _yearStartDate, DateTime _yearEndDate)
        {
            // Stays false unless every row is built. The finally block inserts rows only when it
            // is true.
            bool _success = false;
            // Every row is stamped with the active company id read here.
            int CompanyId = Landaro.Utilities.GlobalVar.ActiveId;

            try
            {
                // clear table..
                _dtNewYear.Clear(); 
                // The caller passes a copy of the bound table. Clearing its rows keeps the
                // columns, so new rows get the bound table's schema while the bound table itself
                // stays untouched.
                _dtNewYear.TableName = "finance_period";

                //loop round..
                int _startY = _yearStartDate.Year;
                // _startY and _slutY decide year_text: a single year when they match, otherwise
                // both years joined by a dash.
                int _slutY = _yearEndDate.Year;
                int _antAar = 0;
                // _totalYear chooses between the multi-year loop and the single-year loop. The
                // fix-up below makes a span that crosses a year boundary count as multi-year even
                // when Years is 0; for example, a start year followed by an end year one greater
                // gives 1.
                DateTimeSpan _diff = DateTimeSpan.CompareDates(_yearStartDate, _yearEndDate);
                int _totalYear = _diff.Years;
                if (_totalYear == 0)
                {
                    if (_yearStartDate.Year != _yearEndDate.Year)
                    {
                        _totalYear = _yearEndDate.Year - _yearStartDate.Year;
                    }
                }

                // --------------------------------------First Period ----------------------------
                DataRow dr = _dtNewYear.NewRow();
                dr["Company"] = CompanyId;
                dr["start_date"] = _yearStartDate;
                // The primo row is one day long: start and end both equal the year's start date.
                dr["end_date"] = _yearStartDate;
                dr["year_text"] = (_startY != _slutY) ? _startY.ToString() + "-" + _slutY.ToString() : _startY.ToString();
                dr["year_start"] = _startY;
                dr["year_end"] = _slutY;
                // Primo [ 0 ]
                dr["month"] = 0;
                dr["amount_primo"] = 0.00M;
                dr["amount_ultimo"] = 0.00M;
                dr["amount_primo_VAL"] = 0.00M;
                dr["amount_ultimo_VAL"] = 0.00M;
                // The primo and ultimo rows get status 2, the same value the import assigns to the
                // status text Lukket. Month rows get the open status.
                dr["status_type"] = 2;
                dr["is_closed"] = 0;
                _dtNewYear.Rows.Add(dr);

                // --------------------------------------Between Perioder ----------------------------

                // ------------ Perioder er over [ 1 ] år ------------
                if (_totalYear > 0)
                {
                    // Walks every calendar year from the start year to the end year. The first
                    // year begins at the start date, the last year ends at the end date, and years
                    // in between run from January to December.
                    if (_totalYear > 0)
                    {
                        // Numbers the month rows across the whole span without resetting per
                        // calendar year. A July-to-June span numbers July to December 1 to 6 and
                        // January to June 7 to 12.
                        int MthCounter = 0; //1-100
                        for (int year = _startY; year <= _slutY; year++)
                        {
                            // The row count for each calendar year is the Months part of the
                            // comparison plus one, so a Months result of 5 gives six month rows.
                            _antAar = 0;
                            int Counter = 0; //1-12
                            DateTime _start;
                            DateTime _end;

                            // Start
                            if (year == _startY)
                            {
                                _start = _yearStartDate;
                                _end = new DateTime(year, 12, 31);
                                _antAar = DateTimeSpan.CompareDates(_start, _end).Months + 1;
                                // Counter starts one below the first month, and the loop
                                // increments it before use, so the first row falls in the start
                                // month.
                                Counter = _start.Month - 1;
                            }// Endt
                            else if (year == _slutY)
                            {
                                // In the last year, Counter starts at 0, so its rows run from
                                // January up to the end date's month.
                                _start = new DateTime(year, 1, 1);
                                _end = _yearEndDate;
                                _antAar = DateTimeSpan.CompareDates(_start, _end).Months + 1;
                                Counter = _start.Month - 1;
                            }//Between Startyear og Endyear.
                            else
                            {
                                _start = new DateTime(year, 1, 1);
                                _end = new DateTime(year, 12, 31);
                                _antAar = DateTimeSpan.CompareDates(_start, _end).Months + 1;
                                Counter = _start.Month - 1;
                            }

                            // gl. uden antal år.
                            for (int i = 1; i <= _antAar; i++)
                            {
                                MthCounter = MthCounter + 1;
                                Counter = Counter + 1;
                                // Builds the first of the month for the current Counter.
                                // DatesClass then gives the start and end dates stored in the row.
                                DateTime _dt = new DateTime(year, Counter, 1);
                                DateTime _startMonthDate;
                                DateTime _endMonthDate;
                                DatesClass.GetStartAndEndOfMonth(year, _dt, out _startMonthDate, out _endMonthDate);

                                dr = _dtNewYear.NewRow();
                                dr["Company"] = CompanyId;
                                dr["start_date"] = _startMonthDate;
                                dr["end_date"] = _endMonthDate;
                                dr["year_text"] = (_startY != _slutY) ? _startY.ToString() + "-" + _slutY.ToString() : _startY.ToString();
                                dr["year_start"] = _startY;
                                dr["year_end"] = _slutY;

                                // Stores the running number across the span, not the calendar
                                // month. The grid takes the month name from start_date for this
                                // reason.
                                dr["month"] = MthCounter;
                                dr["amount_primo"] = 0.00M;
                                dr["amount_ultimo"] = 0.00M;
                                dr["amount_primo_VAL"] = 0.00M;
                                dr["amount_ultimo_VAL"] = 0.00M;

                                // Month rows start with the open status, which the edit tab can
                                // change later.
                                dr["status_type"] = (int)(finance_period_status.open);
                                dr["is_closed"] = 0;
                                _dtNewYear.Rows.Add(dr);
                            }
                        }
                    }
                }
                // ------------ Perioder er samme [ 1 ] år ------------
                else
                {
                    // Single-year case. A start in April with a Months result of 8 gives nine
                    // rows, April to December, numbered 1 to 9.
                    _antAar = _diff.Months + 1;
                    // Counter is incremented before use, so the first row is the start month. The
                    // year stays fixed at the start year.
                    int Counter = _yearStartDate.Month - 1;
                    for (int i = 1; i <= _antAar; i++)
                    {
                        Counter = Counter + 1;
                        DateTime _dt = new DateTime(_yearStartDate.Year, Counter, 1);
                        DateTime _startMonthDate;
                        DateTime _endMonthDate;
                        DatesClass.GetStartAndEndOfMonth(_startY, _dt, out _startMonthDate, out _endMonthDate);

                        dr = _dtNewYear.NewRow();
                        dr["Company"] = CompanyId;
                        dr["start_date"] = _startMonthDate;
                        dr["end_date"] = _endMonthDate;
                        dr["year_text"] = (_startY != _slutY) ? _startY.ToString() + "-" + _slutY.ToString() : _startY.ToString();
                        dr["year_start"] = _startY;
                        dr["year_end"] = _slutY;

                        // 0 = Primo
                        // 1-12 = Months
                        // 100 = Ultimo
                        dr["month"] = i;
                        // Here the month number is the loop index i, which counts from 1 no matter
                        // which calendar month the year starts in.
                        dr["amount_primo"] = 0.00M;
                        dr["amount_ultimo"] = 0.00M;
                        dr["amount_primo_VAL"] = 0.00M;
                        dr["amount_ultimo_VAL"] = 0.00M;

                        dr["status_type"] = (int)(finance_period_status.open);
                        dr["is_closed"] = 0;
                        _dtNewYear.Rows.Add(dr);
                    }
                }

                // --------------------------------------Last Period ----------------------------
                dr = _dtNewYear.NewRow();
                dr["Company"] = CompanyId;
                // The ultimo row is also one day long, at the year's end date. GetData later reads
                // its start_date as the last ultimo date.
                dr["start_date"] = _yearEndDate;
                dr["end_date"] = _yearEndDate;
                dr["year_text"] = (_startY != _slutY) ? _startY.ToString() + "-" + _slutY.ToString() : _startY.ToString();
                dr["year_start"] = _startY;
                dr["year_end"] = _slutY;
                // Ultimo [ 100 ]
                dr["month"] = 100;
                dr["amount_primo"] = 0.00M;
                dr["amount_ultimo"] = 0.00M;
                dr["amount_primo_VAL"] = 0.00M;
                dr["amount_ultimo_VAL"] = 0.00M;
                dr["status_type"] = 2;
                dr["is_closed"] = 0;
                _dtNewYear.Rows.Add(dr);

                // Reached only after every row was added. Any exception jumps to the catch and
                // leaves the value false.
                _success = true;
            }
            catch
            {
                _success = false;
            }
            finally
            {
                // The insert loop is in finally, but it only runs when every row was built. A
                // failed build inserts nothing and the method returns false.
                for (int i = 0; _success && i <= _dtNewYear.Rows.Count - 1; i++)
                {
                    // Inserts each built row by index, in the order built: primo, the months, then
                    // ultimo.
                    DbFunctionsAll.DoInsert(_dtNewYear, i, 0, true);
                }
            }
            // A false result means nothing was inserted, and the caller then shows its error
            // message.
            return _success;
        }

        // **************************** UltraGrid INIT ********************* LANGUAGE IS CONFIG
        private void gridFinansPrimoPerioder_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Each visible column bumps this counter before its setup, which gives the
            // left-to-right order +/-, Måned, Startdato, Slutdato, Tekst, Status.
            int _setOrder = 0;

            this.gridFinansPrimoPerioder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridFinansPrimoPerioder.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // -------------- Define Colums template -------------------
            UltraGridBand band0 = e.Layout.Bands[0];
            // Every column from the data is hidden first and given the default filter. Only the
            // columns set up below are shown again.
            for (Int32 i = 0; i <= band0.Columns.Count - 1; i++)
            {
                // Set property on all columns.
                band0.Columns[i].Hidden = true;
                GridFilter.@default = band0.Columns[i];
            }

            // --------------- +/- -----------------
            _setOrder++;
            // TypeNameParent and Maaned are unbound columns with no data field. InitializeRow
            // fills them for each row.
            band0.Columns.Add("TypeNameParent");
            band0.Columns["TypeNameParent"].Style = ColumnStyle.Default;
            band0.Columns["TypeNameParent"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["TypeNameParent"].DataType = typeof(System.String);
            band0.Columns["TypeNameParent"].Hidden = false;
            band0.Columns["TypeNameParent"].Header.VisiblePosition = _setOrder;
            band0.Columns["TypeNameParent"].Header.Caption = "+/-";
            band0.Columns["TypeNameParent"].Width = 50;
            band0.Columns["TypeNameParent"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["TypeNameParent"].CellActivation = Activation.Disabled;
            band0.Columns["TypeNameParent"].SortIndicator = SortIndicator.Disabled;

            // --------------- Mnd År -----------------
            _setOrder++;
            // Maaned holds the readable period name. AfterRowActivate also copies it into the
            // window title.
            band0.Columns.Add("Maaned");
            band0.Columns["Maaned"].Style = ColumnStyle.Default;
            band0.Columns["Maaned"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["Maaned"].DataType = typeof(System.String);
            band0.Columns["Maaned"].Hidden = false;
            band0.Columns["Maaned"].Header.VisiblePosition = _setOrder;
            band0.Columns["Maaned"].Header.Caption = "Måned";
            band0.Columns["Maaned"].Width = 150;
            band0.Columns["Maaned"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["Maaned"].CellActivation = Activation.Disabled;
            band0.Columns["Maaned"].SortIndicator = SortIndicator.Disabled;

            // --------------- Start Date -------------------
            _setOrder++;
            // The data columns are disabled, so cells cannot be edited in the grid. Status changes
            // go through the combo on the edit tab.
            band0.Columns["start_date"].Header.Caption = "Startdato";
            band0.Columns["start_date"].Width = 100;
            band0.Columns["start_date"].Header.VisiblePosition = _setOrder;
            band0.Columns["start_date"].Hidden = false;
            band0.Columns["start_date"].CellActivation = Activation.Disabled;
            band0.Columns["start_date"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["start_date"].SortIndicator = SortIndicator.Disabled;

            // --------------- End Date -------------------
            _setOrder++;
            band0.Columns["end_date"].Header.Caption = "Slutdato";
            band0.Columns["end_date"].Width = 100;
            band0.Columns["end_date"].Header.VisiblePosition = _setOrder;
            band0.Columns["end_date"].Hidden = false;
            band0.Columns["end_date"].CellActivation = Activation.Disabled;
            band0.Columns["end_date"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["end_date"].SortIndicator = SortIndicator.Disabled;

            // --------------- Year Tekst ------------------
            _setOrder++;
            band0.Columns["year_text"].Header.Caption = "Tekst";
            band0.Columns["year_text"].Width = 100;
            band0.Columns["year_text"].Header.VisiblePosition = _setOrder;
            band0.Columns["year_text"].Hidden = false;
            band0.Columns["year_text"].CellActivation = Activation.Disabled;
            band0.Columns["year_text"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["year_text"].SortIndicator = SortIndicator.Disabled;

            // --------------- Status ------------------
            _setOrder++;
            band0.Columns["status_type"].Header.Caption = "Status";
            band0.Columns["status_type"].Width = 100;
            band0.Columns["status_type"].Header.VisiblePosition = _setOrder;
            band0.Columns["status_type"].Hidden = false;
            band0.Columns["status_type"].CellActivation = Activation.Disabled;
            band0.Columns["status_type"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["status_type"].SortIndicator = SortIndicator.Disabled;

            // Shows each status number as its description through the hidden combo. That combo
            // still holds the closed status, so primo and ultimo rows get a description too.
            band0.Columns["status_type"].ValueList = this.cb_periode_status_value_list;

            // ---------- Grid settings ---------
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Makes a click select the whole row instead of editing the cell, overriding the
            // designer's cell click setting.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Runs last, so shared settings applied here can override the ones set above.
            ultragrid.set_grid_override_settings(this.gridFinansPrimoPerioder);
        }

        // **************************** UltraGrid Row INIT ********************* LANGUAGE IS CONFIG
        private void gridFinansPrimoPerioder_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Month 0 marks the primo row and month 100 the ultimo row. Both get a silver
            // background and a caption that includes the year text.
            if (e.Row.Cells["month"].Value.ToString() == "0")
            {
                e.Row.Cells["Maaned"].Value = "Primo (" + e.Row.Cells["year_text"].Value.ToString() + ")";
                e.Row.Cells["TypeNameParent"].Value = "Primo";
                e.Row.Appearance.ForeColor = System.Drawing.Color.Blue;
                e.Row.Appearance.BackColor = System.Drawing.Color.Silver;
            }
            else if (e.Row.Cells["month"].Value.ToString() == "100")
            {
                e.Row.Cells["Maaned"].Value = "Ultimo (" + e.Row.Cells["year_text"].Value.ToString() + ")";
                e.Row.Cells["TypeNameParent"].Value = "Ultimo";
                e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
                e.Row.Appearance.BackColor = System.Drawing.Color.Silver;
            }
            else
            {
                // Ordinary rows take their name from the month of start_date, not from the month
                // column, because that column is a running number across the span.
                e.Row.Cells["Maaned"].Value = ToolCase.FirstCharToUpper(DatesClass.GetMonthName(
                                                                      DateTime.Parse(e.Row.Cells["start_date"].Value.ToString()).Month, false)) +
                                                                                                                                              " (" + e.Row.Cells["year_text"].Value.ToString() + ")";
                e.Row.Cells["TypeNameParent"].Value = " -->";
            }
        }

        // **************************** UltraGrid Double click **************** LANGUAGE IS CONFIG
        private void gridFinansPrimoPerioder_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double click on a row starts the same edit as the edit tool, with the same checks.
            ClickEdit();
        }

        // **************************** UltraGrid AfterRowActivate ********************* LANGUAGE IS CONFIG
        private void gridFinansPrimoPerioder_AfterRowActivate(object sender, EventArgs e)
        {
            if (this.gridFinansPrimoPerioder.ActiveRow != null)
            {
                // Adds the active row's Maaned text to the title, so the title shows which period
                // is selected.
                this.Text = "Landaro Buiness+ Finansperioder" +
                            " [ " + this.gridFinansPrimoPerioder.ActiveRow.Cells["Maaned"].Value.ToString() + " ]";
            }
        }

        // ***************************** ToolBar Action ************************************ LANGUAGE IS CONFIG
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lower-cased before matching. The cases cover the keys the ribbon tab
            // is expected to contain.
            switch (e.Tool.Key.ToLower())
            {
                case "edit":
                    // Edit may do nothing, or only show a message, depending on the selection
                    // checks in ClickEdit.
                    ClickEdit();
                    break;

                // ************ SAVE
                case "save":
                    Cursor.Current = Cursors.WaitCursor;
                    // Restores the control box that ClickEdit hid, before the row is saved.
                    this.ControlBox = true;
                    // drc, rowIx and _recposition are computed here and are not read again in this
                    // case.
                    DataRow drc = ((DataRowView)this._bsFinansPrimoPerioder.Current).Row;
                    int rowIx = this._dsFinansPerioder.Tables["finance_period"].Rows.IndexOf(drc);
                    int _recposition = this._bsFinansPrimoPerioder.Position;

                    // inserupdatecancel - First Cancel, then Compute and last Save...
                    int Id = DbFunctionsAll.DoInsertUpdateCancel(
                                                                    "Save",
                                                                    this._bsFinansPrimoPerioder,
                                                                    this._dsFinansPerioder,
                                                                    "finance_period",
                                                                    1,
                                                                    true,
                                                                    "id"
                                                                 );

                    // After saving, the global period list is rebuilt from the database, so the
                    // rest of the program sees the new status.
                    using (db_conn conn = new db_conn("finance_period.cs ultraToolbarsManager1_ToolClick"))
                    {
                        // Reload to Globale
                        GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                        DataTable _dtFinansPeriode = db_finance_period_func.get_finance_period(conn.da);
                        if (_dtFinansPeriode.Rows.Count > 0)
                            GlobalVar.finance_period_list = list_converter.make_finance_period_list_from_table(_dtFinansPeriode);
                    }

                    // Reverses ClickEdit's toolbar and control state and returns to the list tab.
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    this.gridFinansPrimoPerioder.Enabled = true;
                    this.tcFinansPerioder.Tabs[0].Enabled = true;
                    this.tcFinansPerioder.Tabs[1].Enabled = false;
                    this.gbNewYear.Enabled = true;

                    this.tcFinansPerioder.SelectedTab = this.tcFinansPerioder.Tabs[0];
                    this.tcFinansPerioder.ActiveTab = this.tcFinansPerioder.Tabs[0];

                    // ekstra
                    this.cbPeriodeStatus.ReadOnly = true;

                    // Redraws the grid, so the status column shows the saved value's description.
                    this.gridFinansPrimoPerioder.Refresh();
                    Cursor.Current = Cursors.Default;
                    break;

                // ************ CANCEL
                case "cancel":
                    // Cancel asks DoInsertUpdateCancel to drop the pending change on the binding
                    // source, then restores the same state that save does.
                    this.ControlBox = true;
                    //
                    // inserupdatecancel
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsFinansPrimoPerioder, this._dsFinansPerioder, "finance_period", 0, true, "id");

                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    this.gridFinansPrimoPerioder.Enabled = true;
                    this.tcFinansPerioder.Tabs[0].Enabled = true;
                    this.tcFinansPerioder.Tabs[1].Enabled = false;
                    this.gbNewYear.Enabled = true;

                    this.tcFinansPerioder.SelectedTab = this.tcFinansPerioder.Tabs[0];
                    this.tcFinansPerioder.ActiveTab = this.tcFinansPerioder.Tabs[0];

                    // ekstra
                    this.cbPeriodeStatus.ReadOnly = true;

                    this.gridFinansPrimoPerioder.Refresh();
                    break;

                // The delete tool does nothing; periods are never deleted from this form.
                case "delete":
                    break;

                case "refresh":
                    try
                    {
                        int _rowIndex = -1;
                        // Reads the active row's index so the same position can be selected after
                        // reloading. With no active row this throws, and the catch shows the
                        // message and closes the form.
                        _rowIndex = this.gridFinansPrimoPerioder.ActiveRow.Index;

                        // GetData rebuilds the table and the binding, which resets the grid's
                        // rows. The selection is set again below.
                        GetData();

                        // Fokus på grid og lastrow.
                        gridFinansPrimoPerioder.Selected.Rows.Clear();
                        gridFinansPrimoPerioder.ActiveRow = null;
                        if (gridFinansPrimoPerioder.Rows.Count > 0)
                        {
                            // _rowIndex is always 0 or more at this point, because the line above
                            // would have thrown otherwise. That index, not the last row, is
                            // selected again.
                            if (_rowIndex >= 0)
                            {
                                gridFinansPrimoPerioder.Rows[_rowIndex].Activate();
                                gridFinansPrimoPerioder.Rows[_rowIndex].Selected = true;
                            }
                            else
                            {
                                gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Activate();
                                gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Selected = true;
                            }
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        }
                        gridFinansPrimoPerioder.Focus();

                    }
                    catch (Exception ex)
                    {
                        // Any failure during refresh, including an index that no longer exists
                        // after reloading, closes the form after the message.
                        MessageBox.Show("Fejl i load: " + ex.Message);
                        this.Close();
                    }
                    break;

                case "exitform":
                    // Exits the form; ClickEdit disables this tool while editing.
                    this.Close();
                    break;
            }
        }

        // ********************* UltraEdit Eksempel -> [ Regnskabsår ] ***************
        private void buNewYearCreate_Click(object sender, EventArgs e)
        {
            bool _isOk = true;
            string mess = "";

            // ---------- Datotjek ---------------
            DateTime dtStart = this.dtmStartNewYear.DateTime;
            // The checks run in order, and only the first failure's message is shown. End after
            // start, start on the first of a month, end on the month end given by DatesClass, and
            // start exactly one day after the last ultimo.
            DateTime dtEnd = this.dtmEndNewYear.DateTime;

            // Validerer datoer..
            if (dtStart >= dtEnd)
            {
                mess = "Ultimodato skal være > Primodato";
                _isOk = false;
            }
            else if (dtStart != new DateTime(dtStart.Year, dtStart.Month, 1))
            {
                // The message offers the first of the entered month as the corrected date.
                mess = "Primodato skal være første dag i pågældende måned, eks.[01-xx-xxxx]" +
                        "\n\n" +
                        "HANDLING: Ret dato til " + new DateTime(dtStart.Year, dtStart.Month, 1).ToShortDateString();
                _isOk = false;
            }
            else if (dtEnd != DatesClass.GetEndDateOfMonth(dtEnd.Month, dtEnd.Year))
            {
                mess = "Ultimodato skal sidste dag i pågældende måned, eks.[30-xx-xxxx]" +
                        "\n\n" +
                        "HANDLING: Ret dato til [ " + DatesClass.GetEndDateOfMonth(dtEnd.Month, dtEnd.Year).ToShortDateString() + " ]";
                _isOk = false;
            }
            else if (dtStart != this._ThisUltimoDate.AddDays(1) && this._ThisUltimoDate != new DateTime(1900, 1, 1))
            {
                // This check is skipped while _ThisUltimoDate holds the 1900 marker. Otherwise a
                // last ultimo at the end of June requires a start on the first of July.
                mess = "Primodato skal ligge lige efter sidste ultimodato for ikke at skabe huller i regnskabsperioder, eks.[01-xx-xxxx]" +
                        "\n\n" +
                        "HANDLING: Ret dato til [ " + this._ThisUltimoDate.AddDays(1).ToShortDateString() + " ]";
                _isOk = false;
            }

            // is ok
            if (_isOk)
            {
                // Nothing is created unless the user confirms the dates shown in the question.
                if (MessageBox.Show("Vi du oprette regnskabsåret [ " +
                                     dtStart.ToShortDateString() +
                                     " til " +
                                     dtEnd.ToShortDateString() +
                                     " ]",
                                    "www.erp-vendor.example",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A copy gives CreateNewYearPerioder the column layout without touching the
                    // bound table's rows.
                    DataTable dt = this._dsFinansPerioder.Tables[0].Copy();
                    // Only a true result, meaning all rows were built and the inserts ran, leads
                    // to the reload and success message.
                    if (this.CreateNewYearPerioder(dt, dtStart, dtEnd))
                    {
                        // refresh..
                        GetData();

                        // Fokus på grid og lastrow.
                        gridFinansPrimoPerioder.Selected.Rows.Clear();
                        gridFinansPrimoPerioder.ActiveRow = null;
                        if (gridFinansPrimoPerioder.Rows.Count > 0)
                        {
                            // After the reload, the last row is selected and activated. The
                            // success message reads year_text from this active row.
                            gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Activate();
                            gridFinansPrimoPerioder.Rows[gridFinansPrimoPerioder.Rows.Count - 1].Selected = true;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        }

                        // Update Globale..
                        using (db_conn conn = new db_conn())
                        {
                            // Reload to Globale
                            Landaro.Utilities.GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                            // The list is null from here on. It is filled again only when the
                            // query returns rows, so with no rows it stays null, unlike the save
                            // path where it stays an empty list.
                            Landaro.Utilities.GlobalVar.finance_period_list = null;
                            DataTable _dtFinansPeriode = db_finance_period_func.get_finance_period(conn.da);
                            if (_dtFinansPeriode.Rows.Count > 0)
                            {
                                // Called after the list rebuild, with the same connection, so it
                                // runs only once the new year's rows are in the database.
                                Landaro.Utilities.GlobalVar.finance_period_list = list_converter.make_finance_period_list_from_table(_dtFinansPeriode);
                            }

                            // Update to all user..
                            db_app_globale_values_func.update_or_insert_app_Globale_Values_Changed(conn.da, conn.cn);
                        }

                        // Fokus på grid og lastrow.
                        gridFinansPrimoPerioder.Focus();

                        // Reads year_text from the active row selected above. In rows built by
                        // CreateNewYearPerioder, that text names the whole new year.
                        MessageBox.Show("Regnskabsåret " + this.gridFinansPrimoPerioder.ActiveRow.Cells["year_text"].Value.ToString() + " er oprette!",
                                        "www.erp-vendor.example",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Shown when building the rows threw. In that case no row was inserted.
                        MessageBox.Show("Ukendt fejl i oprettelse af regnskabsåret!",
                                        "www.erp-vendor.example",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Shows only the first failed check's message. No data is touched.
                MessageBox.Show(mess,
                                "www.erp-vendor.example",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
