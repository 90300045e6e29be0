/*
 * Loads and binds the data shown for the selected customer: the ledger posts, the activity
 * overview (work orders, invoices, service and subscription agreements) and two per-customer
 * invoice settings. GetPosts reads every post for an account, builds DebtorTransaction objects
 * with a running balance, then keeps only the chosen date range, newest first; bind_entries
 * instead binds a date-ranged DataTable straight to the same grid. The loaders share the
 * _runWaitForm progress window, the _dtDebitorPoster and _bsDebitorPoster binding fields and the
 * StartDate/EndDate range. Failures are caught, logged and emailed rather than rethrown, so a
 * failed load leaves the grids as they were.
 */
using Landaro.Utilities.Loader;
using Landaro.DAL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities.Grids;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Runtime.InteropServices;
using static Landaro.Utilities.Enities.debtor_transactions;
using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        #region GetPosts
        /// <summary>
        /// Fills gridPoster with the posts of account_no that fall between StartDate and EndDate,
        /// each carrying the account balance after that post. The account comes from the caller,
        /// but loading only happens while gridDebitor has an active row.
        /// </summary>
        private void GetPosts(string account_no, bool show_loader)
        {
            if (show_loader)
            {
                // A new wait form is created on each call with show_loader set; the same instance
                // is closed and disposed after the try/catch, so it goes away on success and on
                // failure.
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Poster ]..");
            }
            try
            {

                if (gridDebitor.ActiveRow != null && gridDebitor.ActiveRow.Index != -1)
                {
                    // A fresh BindingSource is used so the list bound below does not share a
                    // source with an earlier binding.
                    this._bsDebitorPoster = new BindingSource();
                    this.gridPoster.DataBindings.Clear();
                    using (var conn = new db_conn())
                    {
                        // Refreshes the in-memory finance period list before it is searched.
                        Functions.UpdInMemoryLists.upd_FinancePeriodList(false);
                        // Matches the period that starts on the first day of the start month; when
                        // no period starts there, the first period in the list is used.
                        var monthstart = new DateTime(this.StartDate.Year, this.StartDate.Month, 1);
                        var FinanceMonthStart = Functions.InMemoryLists.FinancePeriods().Where(w => w.start_date == monthstart).FirstOrDefault();
                        if (FinanceMonthStart == null)
                        {
                            FinanceMonthStart = Functions.InMemoryLists.FinancePeriods().FirstOrDefault();
                        }
                        // The period with month 0 is taken from the same financial year as the
                        // start period. If FinanceMonthStart is still null because the list is
                        // empty, finstart is null.
                        var finstart = Functions.InMemoryLists.FinancePeriods().Where(w => w.year_start == FinanceMonthStart?.year_start && w.month == 0).FirstOrDefault();
                        var monthEnd = new DateTime(this.EndDate.Year, this.EndDate.Month, 1);
                        // The last day of the end month is found by going to the first of the next
                        // month and stepping back one day; for an EndDate of 15 Feb 2024 this
                        // gives 1 Feb, then 1 Mar, then 29 Feb.
                        var LastDayOfMonth = monthEnd.AddMonths(1).AddDays(-1);
                        var FinanceMonthEnd = Functions.InMemoryLists.FinancePeriods().Where(w => w.end_date == LastDayOfMonth).FirstOrDefault();
                        if (FinanceMonthEnd == null)
                        {
                            // No period ends on that day, so the last period in the list is used.
                            FinanceMonthEnd = Functions.InMemoryLists.FinancePeriods().LastOrDefault();
                        }
                        var finend = Functions.InMemoryLists.FinancePeriods().Where(w => w.year_end == FinanceMonthEnd?.year_end && w.month == 100).FirstOrDefault();
                        var DebitorPosts = new List<DebtorTransaction>();

                        // This overload takes no date range, so posts before StartDate are read
                        // too; they are needed so that the running balance below starts from the
                        // account's first post.
                        this._dtDebitorPoster = db_debitorpost_func.get_debitor_poster_on_account_no(account_no, conn.da);
                        if (_dtDebitorPoster.Rows.Count > 0)
                        {
                            // Sorting by date, voucher number and id gives a fixed order for the
                            // running balance, even for posts on the same day. Columns read as a
                            // non-nullable type (id, Company, Dato, BilagsNr, Kurs, UdligningsID
                            // and others) must hold a value, because Field<T> throws on DBNull;
                            // that exception lands in the catch below. Nullable columns fall back
                            // to 0, false or the current time.
                            var tmpList = _dtDebitorPoster
                                .AsEnumerable()
                                .OrderBy(o => o.Field<DateTime>("Dato"))
                                .ThenBy(t => t.Field<int>("BilagsNr"))
                                .ThenBy(t => t.Field<int>("id"))
                                .Select(dt_Poster => new
                                {
                                    id = dt_Poster.Field<int>("id"),
                                    Company = dt_Poster.Field<int>("Company"),
                                    Dato = dt_Poster.Field<DateTime>("Dato"),
                                    Forfaldsdato = dt_Poster.Field<DateTime>("Forfaldsdato"),
                                    BilagsNr = dt_Poster.Field<int>("BilagsNr"),
                                    Tekst = dt_Poster.Field<string>("Tekst"),
                                    KontoNr = dt_Poster.Field<string>("KontoNr"),
                                    BelobRV = (dt_Poster.Field<decimal?>("BelobRV") != null) ? dt_Poster.Field<decimal>("BelobRV") : 0.00M,
                                    MomsbelobRV = (dt_Poster.Field<decimal?>("MomsbelobRV") != null) ? dt_Poster.Field<decimal>("MomsbelobRV") : 0.00M,
                                    Valuta = dt_Poster.Field<string>("Valuta"),
                                    BelobVAL = (dt_Poster.Field<decimal?>("BelobVAL") != null) ? dt_Poster.Field<decimal>("BelobVAL") : 0.00M,
                                    MomsbelobVAL = (dt_Poster.Field<decimal?>("MomsbelobVAL") != null) ? dt_Poster.Field<decimal>("MomsbelobVAL") : 0.00M,
                                    Kurs = dt_Poster.Field<decimal>("Kurs"),
                                    Dim = dt_Poster.Field<string>("Dim"),
                                    BilagsType = dt_Poster.Field<string>("BilagsType"),
                                    UdligningsID = dt_Poster.Field<int>("UdligningsID"),
                                    Closed = (dt_Poster.Field<bool?>("Closed") != null) ? dt_Poster.Field<bool>("Closed") : false,
                                    TransAkt = (dt_Poster.Field<long?>("TransAkt") != null) ? dt_Poster.Field<long>("TransAkt") : 0,
                                    doc_type = (dt_Poster.Field<int?>("doc_type") != null) ? dt_Poster.Field<int>("doc_type") : 0,
                                    cdate = (dt_Poster.Field<DateTime?>("cdate") != null) ? dt_Poster.Field<DateTime>("cdate") : DateTime.Now,
                                    MomsKode = (dt_Poster.Field<int?>("MomsKode") != null) ? dt_Poster.Field<int>("MomsKode") : 0,
                                    MomsPct = (dt_Poster.Field<decimal?>("MomsPct") != null) ? dt_Poster.Field<decimal>("MomsPct") : 0.00M,
                                    AppUsers_id = (dt_Poster.Field<int?>("AppUsers_id") != null) ? dt_Poster.Field<int>("AppUsers_id") : 0,
                                    unique_guid = dt_Poster.Field<string>("unique_guid"),
                                    UdlignetBelobRV = (dt_Poster.Field<decimal?>("UdlignetBelobRV") != null) ? dt_Poster.Field<decimal>("UdlignetBelobRV") : 0.00M,
                                    InterestAmount = (dt_Poster.Field<decimal?>("InterestAmount") != null) ? dt_Poster.Field<decimal>("InterestAmount") : 0.00M,
                                    ReminderCode = (dt_Poster.Field<int?>("ReminderCode") != null) ? dt_Poster.Field<int>("ReminderCode") : 0,
                                    LastReminder = (dt_Poster.Field<DateTime?>("LastReminder") != null) ? dt_Poster.Field<DateTime>("LastReminder") : DateTime.Now,
                                    LastInterestDate = (dt_Poster.Field<DateTime?>("LastInterestDate") != null) ? dt_Poster.Field<DateTime>("LastInterestDate") : DateTime.Now,
                                    proj_hvd_id = (dt_Poster.Field<int?>("proj_hvd_id") != null) ? dt_Poster.Field<int>("proj_hvd_id") : 0,
                                    art_id = (dt_Poster.Field<int?>("art_id") != null) ? dt_Poster.Field<int>("art_id") : 0,
                                    employee_id = (dt_Poster.Field<int?>("employee_id") != null) ? dt_Poster.Field<int>("employee_id") : 0,
                                    pay_date_changed = (dt_Poster.Field<bool?>("pay_date_changed") != null) ? dt_Poster.Field<bool>("pay_date_changed") : false,
                                    pay_date_changed_date = (dt_Poster.Field<DateTime?>("pay_date_changed_date") != null) ? dt_Poster.Field<DateTime>("pay_date_changed_date") : DateTime.Now,
                                    pay_date_changed_by = (dt_Poster.Field<int?>("pay_date_changed_by") != null) ? dt_Poster.Field<int>("pay_date_changed_by") : 0,
                                    pay_date_changed_note = dt_Poster.Field<string>("pay_date_changed_note"),
                                    tax_code = (dt_Poster.Field<int?>("tax_code") != null) ? dt_Poster.Field<int>("tax_code") : 0,
                                    unique_guid_line = dt_Poster.Field<string>("unique_guid_line"),
                                    note = dt_Poster.Field<string>("note")
                                }).ToList();

                            // The balance is summed over the sorted posts in order of BelobRV, the
                            // amount that is also shown. With posts of 100, -40 and 25 the rows
                            // get 100, 60 and 85.
                            decimal Runningtotal = 0.00M; ;
                            foreach (var lst in tmpList)
                            {
                                DebtorTransaction dTrans = new DebtorTransaction();
                                dTrans.id = lst.id;
                                dTrans.Company = lst.Company;
                                dTrans.Dato = lst.Dato;
                                dTrans.Forfaldsdato = lst.Forfaldsdato;
                                dTrans.BilagsNr = lst.BilagsNr;
                                dTrans.Tekst = lst.Tekst;
                                dTrans.KontoNr = lst.KontoNr;
                                dTrans.BelobRV = lst.BelobRV;
                                dTrans.MomsbelobRV = lst.MomsbelobRV;
                                dTrans.Valuta = lst.Valuta;
                                dTrans.BelobVAL = lst.BelobVAL;
                                dTrans.MomsbelobVAL = lst.MomsbelobVAL;
                                dTrans.Kurs = lst.Kurs;
                                dTrans.Dim = lst.Dim;
                                dTrans.BilagsType = lst.BilagsType;
                                dTrans.UdligningsID = lst.UdligningsID;
                                dTrans.Closed = lst.Closed;
                                dTrans.TransAkt = lst.TransAkt;
                                dTrans.doc_type = lst.doc_type;
                                dTrans.cdate = lst.cdate;
                                dTrans.MomsKode = lst.MomsKode;
                                dTrans.MomsPct = lst.MomsPct;
                                dTrans.AppUsers_id = lst.AppUsers_id;
                                dTrans.unique_guid = lst.unique_guid;
                                dTrans.UdlignetBelobRV = lst.UdlignetBelobRV;
                                dTrans.InterestAmount = lst.InterestAmount;
                                dTrans.ReminderCode = lst.ReminderCode;
                                dTrans.LastReminder = lst.LastReminder;
                                dTrans.LastInterestDate = lst.LastInterestDate;
                                dTrans.proj_hvd_id = lst.proj_hvd_id;
                                dTrans.art_id = lst.art_id;
                                dTrans.employee_id = lst.employee_id;
                                dTrans.pay_date_changed = lst.pay_date_changed;
                                dTrans.pay_date_changed_date = lst.pay_date_changed_date;
                                dTrans.pay_date_changed_by = lst.pay_date_changed_by;
                                dTrans.pay_date_changed_note = lst.pay_date_changed_note;
                                dTrans.tax_code = lst.tax_code;
                                dTrans.unique_guid_line = lst.unique_guid_line;
                                dTrans.note = lst.note;
                                // The total is added before the date filter, so when the first
                                // post falls before StartDate the visible rows still show 60 and
                                // 85, not -40 and -15.
                                Runningtotal = Runningtotal + lst.BelobRV;
                                dTrans.RunningTotal = Runningtotal;
                                DebitorPosts.Add(dTrans);
                            }

                            if (DebitorPosts.Count > 0)
                            {
                                // The upper bound is the start of the day after EndDate, so posts
                                // from any time on the end day are kept. The list is then reversed
                                // to newest first; each row keeps the balance it got in date
                                // order.
                                DebitorPosts = DebitorPosts.Where(w => w.Dato >= this.StartDate && w.Dato < this.EndDate.AddDays(1))
                                    .OrderByDescending(o => o.Dato).ThenByDescending(t => t.BilagsNr).ThenByDescending(t => t.id).ToList();
                            }
                            else
                            {
                                DebitorPosts = new List<DebtorTransaction>();
                            }
                        }
                        // The rows have been copied into DebtorTransaction objects and the grid
                        // binds to that list, so the table's rows are not needed any more.
                        this._dtDebitorPoster.Clear();
                        // When the account has no posts, DebitorPosts is still the empty list
                        // created above, so the grid is cleared instead of keeping the previous
                        // customer's posts.
                        this._bsDebitorPoster.DataSource = DebitorPosts;
                        this.gridPoster.SetDataBinding(this._bsDebitorPoster, "");
                    }

                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the log has slashes and spaces turned into underscores
                // and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs GetPosts (#FULL)", ex, "");
            }

            if (show_loader)
            {
                _runWaitForm.SetLoaderText("Indlæst");
                _runWaitForm.CloseWaitForm(500);
                _runWaitForm.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Binds gridPoster to a DataTable of the active customer's posts, fetched by the overload
        /// that takes StartDate and EndDate, so there is no running balance here and the rows keep
        /// the order of the query. The account number is read from the DebitorNr cell of the active
        /// customer row.
        /// </summary>
        private void bind_entries(bool show_loader)
        {
            try
            {
                if (show_loader)
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                }
                _runWaitForm.SetLoaderText("Indlæser.. [ Poster ]..");
                using (var conn = new db_conn(this.Name))
                {
                    // This assumes a customer row is active. If none is, the exception is caught
                    // and logged, and the wait form is closed.
                    string accountNo = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                    this._dtDebitorPoster = new DataTable();
                    this._dsDebitorPoster = new DataSet();
                    this._bsDebitorPoster = new BindingSource();
                    // The table is placed in a DataSet and picked out with DataMember "Debpost",
                    // so the binding only finds it when the returned table carries that name.
                    _dtDebitorPoster = db_debitorpost_func.get_debitor_poster_on_account_no(StartDate, EndDate, accountNo, conn.da);
                    _dsDebitorPoster.Tables.Add(_dtDebitorPoster);
                    // AcceptChanges marks the loaded rows as unchanged, so they don't count as
                    // pending edits.
                    _dsDebitorPoster.AcceptChanges();
                    _bsDebitorPoster.DataSource = _dsDebitorPoster;
                    _bsDebitorPoster.DataMember = "Debpost";
                    gridPoster.SetDataBinding(_bsDebitorPoster, "");
                }
                if (show_loader)
                {
                    _runWaitForm.SetLoaderText("Indlæst");
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs bind_entries (#FULL)", ex, "");
                // The wait form is also closed when loading fails, so it does not stay open after
                // the error.
                if (show_loader && _runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills the four overview grids of the active customer. Each licensed module gets that
        /// customer's rows; each unlicensed module gets an empty table, a group box caption saying
        /// the license is missing, and a disabled group box. Invoices are loaded with no license
        /// check.
        /// </summary>
        private void bind_activities_overview(bool show_loader)
        {
            // errorQuery is set to a new step number as the method moves on and is logged with any
            // exception as "Errorstep: n", so the log shows the last step reached; "0" means the
            // failure came before the wait form was shown.
            string errorQuery = "0";
            try
            {
                if (show_loader)
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                }
                errorQuery = "1";
                _runWaitForm.SetLoaderText("Indlæser.. [ Overblik ]..");
                if (gridDebitor.ActiveRow != null && gridDebitor.ActiveRow.Index != -1)
                {
                    using (var conn = new db_conn(this.Name))
                    {
                        string accountNo = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        DataTable _dtNoData;
                        errorQuery = "2";
                        #region -  WORK ORDERS  - 
                        DataTable _dt_workorders = new DataTable();
                        if (LicenseUtils.WorkOrder)
                        {
                            errorQuery = "3";
                            _dt_workorders = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, accountNo, conn.da);
                            // With an empty account number the query result is not shown; its rows
                            // are dropped so that only the columns are bound.
                            if (accountNo == "")
                            {
                                _dt_workorders.Rows.Clear();
                            }
                            grid_workorders.DataSource = _dt_workorders;
                        }
                        else
                        {
                            errorQuery = "4";
                            // The query runs with an empty account only to get a table with the
                            // right columns; its rows are cleared so the grid shows its layout but
                            // no data.
                            _dtNoData = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, "", conn.da);
                            _dtNoData.Rows.Clear();
                            grid_workorders.DataSource = _dtNoData;
                            gb_workorder.Text = "Arbejdsordre ( Igangværende ) (Manglende LICENS!)";
                            gb_workorder.Enabled = false;
                        }
                        #endregion

                        #region - INVOICES -  
                        errorQuery = "5";
                        // Invoices are loaded for every customer, with no license check, and are
                        // emptied in the same way when the account number is empty.
                        DataTable _dt_invoice = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no(accountNo, conn.da);
                        if (accountNo == "")
                        {
                            _dt_invoice.Rows.Clear();
                        }
                        grid_invoice.DataSource = _dt_invoice;
                        #endregion

                        #region - Service Agreements- 
                        errorQuery = "6";
                        DataTable _dt_service = new DataTable();
                        if (LicenseUtils.Service)
                        {
                            errorQuery = "7";
                            // Only active service agreements are fetched; null is passed for the
                            // second filter.
                            _dt_service = db_service_func.get_all_service_kart_by_debitor_no(active_status.active, null, accountNo, conn.da);
                            if (accountNo == "")
                            {
                                _dt_service.Rows.Clear();
                            }
                            grid_service.DataSource = _dt_service;
                        }
                        else
                        {
                            errorQuery = "8";
                            // As for work orders, this query only supplies the column layout, and
                            // its rows are cleared before binding.
                            _dtNoData = db_service_func.get_all_service_kart_by_debitor_no(active_status.active, null, "", conn.da);
                            _dtNoData.Rows.Clear();
                            grid_service.DataSource = _dtNoData;
                            gb_service.Text = "Service aftaler (Manglende LICENS!)";
                            gb_service.Enabled = false;
                        }
                        #endregion

                        #region - Subscription Agreements-
                        errorQuery = "9";
                        DataTable _dt_subscription = new DataTable();
                        if (LicenseUtils.Subscription)
                        {
                            errorQuery = "10";
                            // Only subscription lines with status Active are fetched for the
                            // customer.
                            _dt_subscription = db_abb_func.get_abb_lines_by_debitor(accountNo, AbbStatus.Active, conn.da);
                            if (accountNo == "")
                            {
                                _dt_subscription.Rows.Clear();
                            }
                            grid_abb.DataSource = _dt_subscription;
                        }
                        else
                        {
                            errorQuery = "11";
                            // As in the other unlicensed branches, this query only supplies the
                            // column layout, and its rows are cleared before binding.
                            _dtNoData = db_abb_func.get_abb_lines_by_debitor("", AbbStatus.Active, conn.da);
                            _dtNoData.Rows.Clear();
                            grid_abb.DataSource = _dtNoData;
                            gb_subscriptions.Text = "Abonnement aftaler (Manglende LICENS!)";
                            gb_subscriptions.Enabled = false;
                        }
                        #endregion
                    }
                }
                // Steps 12 and 13 are recorded after the customer branch, so they are reached even
                // when no customer row is active.
                errorQuery = "12";
                if (show_loader)
                {
                    _runWaitForm.SetLoaderText("Indlæst");
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                }
                errorQuery = "13";
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs bind_activities_overview (#FULL)", ex, "Errorstep: " + errorQuery);
                if (show_loader && _runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                }
            }
        }

        #region ultragrid_to_datatable
        /// <summary>
        /// Copies the top-level rows of an UltraGrid into a new DataTable, with one column per
        /// column of band 0 and named by its key. Chaptered columns, which hold child rows, are
        /// left out. If a step fails, the error is logged and whatever was filled so far is
        /// returned.
        /// </summary>
        private DataTable ultragrid_to_datatable(UltraGrid _grid)
        {
            UltraGridBand band = _grid.DisplayLayout.Bands[0];
            DataTable dtBandData = new DataTable();
            try
            {
                // get the columns from the band add them to the table
                foreach (UltraGridColumn col in band.Columns)
                {
                    // Chaptered columns are left out here and again when cell values are
                    // collected, so the value list of each row lines up by position with the
                    // table's columns.
                    if (col.DataType.Name != "ChapteredColumnType")
                    {
                        dtBandData.Columns.Add(col.Key, col.DataType);
                    }
                }

                // loop through the rows and populate the table with the values from the cells 
                // that are associated with each column
                foreach (UltraGridRow row in _grid.Rows)
                {
                    var cellValues = new List<object>(row.Cells.Count);
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.DataType.Name != "ChapteredColumnType")
                        {
                            cellValues.Add(cell.Value);
                        }
                    }

                    // Rows.Add with an object array fills the columns in order, which is why the
                    // values must follow the same column filter as above.
                    dtBandData.Rows.Add(cellValues.ToArray());
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs ultragrid_to_datatable (#cellValues)", ex, "");
            }
            return dtBandData;
        }
        #endregion 

        /// <summary>
        /// Loads the stored invoice report and invoice number series of the customer in eDebitorNr
        /// into the two combo boxes; with no customer number, the boxes are left as they are.
        /// </summary>
        private void fill_settings()
        {
            if (!string.IsNullOrEmpty(eDebitorNr.Text))
            {
                var _debitor_settings = new debitor_settings(eDebitorNr.Text);
                cb_invoice_report.Value = _debitor_settings.report_invoice;
                cb_invoice_serie_no.Value = _debitor_settings.number_serie_invoice;
            }
        }
        /// <summary>
        /// Reads the stored settings of the customer in eDebitorNr, replaces the invoice report and
        /// number series with the combo values, and writes them back; with no customer number
        /// nothing is saved.
        /// </summary>
        private void save_settings()
        {
            if (!string.IsNullOrEmpty(eDebitorNr.Text))
            {
                var _debitor_settings = new debitor_settings(eDebitorNr.Text);
                _debitor_settings.report_invoice = cb_invoice_report.Value.ToString();
                _debitor_settings.number_serie_invoice = cb_invoice_serie_no.Value.ToString();
                debitor_settings.save_debitor_settings(_debitor_settings);
            }
        }
    }
}
