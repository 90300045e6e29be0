/*
 * Loads the ledger postings of the creditor selected in gridKreditor and shows them in gridPoster,
 * then sets how that grid looks. GetPosts reads every posting for the account, sorts them oldest
 * first and adds up a running total of BelobRV. It then keeps only the rows dated from StartDate
 * through EndDate, lists them newest first and binds them through bs_Poster. When the grid binds,
 * gridPoster_InitializeLayout hides every column, then reveals and orders a chosen set, builds a
 * tax-code dropdown from _dt_tax_code and applies shared and saved layouts.
 * gridPoster_InitializeRow then colours each row: closed rows get one style, and open rows with a
 * nonzero UdlignetBelobRV get another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.creditor_transactions;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        /// <summary>
        /// Rebinds gridPoster to the postings of account_no, but only when gridKreditor has an
        /// active row; with no active row, bs_Poster and the grid's binding are left as they were.
        /// Any exception is logged and swallowed, so callers never see a failure. The grid is then
        /// left with whatever binding had been made before the throw.
        /// </summary>
        private void GetPosts(string account_no, bool show_loader)
        {
            // The wait form is created only when show_loader is true, and the closing block at the
            // end checks the same flag. Both steps must agree, or _runWaitForm could be used while
            // unset or stale.
            if (show_loader)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Poster ]..");
            }

            try
            {
                // Index -1 is excluded as well as null, so only a real data row triggers a reload.
                if (gridKreditor.ActiveRow != null && gridKreditor.ActiveRow.Index != -1)
                {
                    // A new BindingSource and cleared DataBindings come before the data load, so
                    // the old postings are not kept alive in the binding.
                    bs_Poster = new BindingSource();
                    gridPoster.DataBindings.Clear();

                    using (db_conn conn = new db_conn())
                    {
                        /// Update Financial period list in memory
                        UpdInMemoryLists.upd_FinancePeriodList(false);

                        // Finds the finance period that begins on the first of StartDate's month.
                        // For example, a StartDate on the 17th of a month gives the 1st of that
                        // same month.
                        DateTime FirstDayOfMonth = new DateTime(StartDate.Year, StartDate.Month, 1);
                        finance_period FinanceMonthStart = (from w in InMemoryLists.FinancePeriods()
                                                            where w.start_date == FirstDayOfMonth
                                                            select w).FirstOrDefault();

                        // If no period begins on that day, the first period in the in-memory list
                        // is used. If the list is empty, FinanceMonthStart stays null, the next
                        // query throws, and the catch below logs the error.
                        if (FinanceMonthStart == null)
                        {
                            FinanceMonthStart = InMemoryLists.FinancePeriods().FirstOrDefault();
                        }

                        // Among periods sharing FinanceMonthStart's year_start, picks the one with
                        // month 0.
                        var FinancialPeriodYearStart = (from w in InMemoryLists.FinancePeriods()
                                                        where w.year_start == FinanceMonthStart.year_start
                                                        && w.month == 0
                                                        select w).FirstOrDefault();

                        // Works out the last day of EndDate's month: go to the 1st, add one month,
                        // subtract one day. For example, the 10th of February in a non-leap year
                        // gives the 1st of March minus one day, which is the 28th of February.
                        DateTime LastDayOfMonth = new DateTime(EndDate.Year, EndDate.Month, 1).AddMonths(1).AddDays(-1);
                        finance_period FinanceMonthEnd = (from w in InMemoryLists.FinancePeriods()
                                                          where w.end_date == LastDayOfMonth
                                                          select w).FirstOrDefault();
                        // With no period ending on that day, the last period in the list is used.
                        if (FinanceMonthEnd == null)
                        {
                            FinanceMonthEnd = InMemoryLists.FinancePeriods().LastOrDefault();
                        }

                        // Among periods sharing FinanceMonthEnd's year_end, picks the one with
                        // month 100.
                        var FinancialPeriodYearEnd = (from w in InMemoryLists.FinancePeriods()
                                                      where w.year_end == FinanceMonthEnd.year_end
                                                      && w.month == 100
                                                      select w).FirstOrDefault();

                        List<CreditorTransaction> creditor_transactions = new List<CreditorTransaction>();

                        // Loads all postings for the account, with no date limit, because the
                        // running total below must also include postings from before StartDate.
                        this.dt_Poster = db_creditorpost_func.get_creditor_poster_on_account_no(account_no, conn.da);

                        // An empty result skips the mapping, and the grid is bound to an empty
                        // list.
                        if (this.dt_Poster.Rows.Count > 0)
                        {
                            // Sorts the rows by Dato, then BilagsNr, then id, oldest first, so the
                            // running total builds up in time order. Because id breaks any
                            // remaining tie, the same data always gives the same totals. The
                            // non-nullable Field<T> reads (such as Dato, BilagsNr, BelobRV and
                            // UdlignetBelobRV) throw on DBNull. Nullable columns fall back to
                            // false or 0, except cdate and pay_date_changed_date, which fall back
                            // to the current time. String columns may stay null.
                            var poster_list = this.dt_Poster.AsEnumerable().OrderBy(o => o.Field<DateTime>("Dato"))
                                .ThenBy(t => t.Field<int>("BilagsNr")).ThenBy(t => t.Field<int>("id")).Select(dt_poster => new
                                {
                                    id = dt_poster.Field<int>("id"),
                                    Company = dt_poster.Field<int>("Company"),
                                    Dato = dt_poster.Field<DateTime>("Dato"),
                                    Forfaldsdato = dt_poster.Field<DateTime>("Forfaldsdato"),

                                    BilagsNr = dt_poster.Field<int>("BilagsNr"),
                                    Tekst = dt_poster.Field<string>("Tekst"),

                                    KontoNr = dt_poster.Field<string>("KontoNr"),
                                    BelobRV = dt_poster.Field<decimal>("BelobRV"),
                                    MomsbelobRV = dt_poster.Field<decimal>("MomsbelobRV"),
                                    Valuta = dt_poster.Field<string>("Valuta"),
                                    BelobVAL = dt_poster.Field<decimal>("BelobVAL"),
                                    MomsbelobVAL = dt_poster.Field<decimal>("MomsbelobVAL"),
                                    Kurs = dt_poster.Field<decimal>("Kurs"),

                                    Dim = dt_poster.Field<string>("Dim"),
                                    BilagsType = dt_poster.Field<string>("BilagsType"),

                                    UdligningsID = dt_poster.Field<int>("UdligningsID"),
                                    KreBilagsNr = dt_poster.Field<string>("KreBilagsNr"),

                                    Closed = dt_poster.Field<bool?>("Closed").HasValue ? dt_poster.Field<bool>("Closed") : false,

                                    TransAkt = dt_poster.Field<long?>("TransAkt").HasValue ? dt_poster.Field<long>("TransAkt") : 0,

                                    doc_type = dt_poster.Field<int?>("doc_type").HasValue ? dt_poster.Field<int>("doc_type") : 0,

                                    cdate = dt_poster.Field<DateTime?>("cdate").HasValue ? dt_poster.Field<DateTime>("cdate") : DateTime.Now,

                                    MomsKode = dt_poster.Field<int?>("MomsKode").HasValue ? dt_poster.Field<int>("MomsKode") : 0,

                                    MomsPct = dt_poster.Field<decimal?>("MomsPct").HasValue ? dt_poster.Field<decimal>("MomsPct") : 0.00m,

                                    AppUsers_id = dt_poster.Field<int?>("AppUsers_id").HasValue ? dt_poster.Field<int>("AppUsers_id") : 0,

                                    unique_guid = dt_poster.Field<string>("unique_guid"),

                                    UdlignetBelobRV = dt_poster.Field<decimal>("UdlignetBelobRV"),

                                    proj_hvd_id = dt_poster.Field<int?>("proj_hvd_id").HasValue ? dt_poster.Field<int>("proj_hvd_id") : 0,

                                    art_id = dt_poster.Field<int?>("art_id").HasValue ? dt_poster.Field<int>("art_id") : 0,

                                    employee_id = dt_poster.Field<int?>("employee_id").HasValue ? dt_poster.Field<int>("employee_id") : 0,
                                    
                                    pay_date_changed = dt_poster.Field<bool?>("pay_date_changed").HasValue ? dt_poster.Field<bool>("pay_date_changed") : false,

                                    pay_date_changed_date = dt_poster.Field<DateTime?>("pay_date_changed_date").HasValue ? dt_poster.Field<DateTime>("pay_date_changed_date") : DateTime.Now,

                                    pay_date_changed_by = dt_poster.Field<int?>("pay_date_changed_by").HasValue ? dt_poster.Field<int>("pay_date_changed_by") : 0,

                                    pay_date_changed_note = dt_poster.Field<string>("pay_date_changed_note"),

                                    tax_code = dt_poster.Field<int?>("tax_code").HasValue ? dt_poster.Field<int>("tax_code") : 0,

                                    unique_guid_line = dt_poster.Field<string>("unique_guid_line"),

                                    note = dt_poster.Field<string>("note")
                                }).ToList();

                            // The running total starts at zero for every call and is added to in
                            // the ascending order set above.
                            decimal RunningTotal = 0.00m;
                            foreach (var dt_poster_x in poster_list)
                            {
                                var creditor_transaction = new CreditorTransaction();

                                creditor_transaction.id = dt_poster_x.id;
                                creditor_transaction.Company = dt_poster_x.Company;
                                creditor_transaction.Dato = dt_poster_x.Dato;
                                creditor_transaction.Forfaldsdato = dt_poster_x.Forfaldsdato;
                                creditor_transaction.BilagsNr = dt_poster_x.BilagsNr;
                                creditor_transaction.Tekst = dt_poster_x.Tekst;
                                creditor_transaction.KontoNr = dt_poster_x.KontoNr;
                                creditor_transaction.BelobRV = dt_poster_x.BelobRV;
                                creditor_transaction.MomsbelobRV = dt_poster_x.MomsbelobRV;
                                creditor_transaction.Valuta = dt_poster_x.Valuta;
                                creditor_transaction.BelobVAL = dt_poster_x.BelobVAL;
                                creditor_transaction.MomsbelobVAL = dt_poster_x.MomsbelobVAL;
                                creditor_transaction.Kurs = dt_poster_x.Kurs;
                                creditor_transaction.Dim = dt_poster_x.Dim;
                                creditor_transaction.BilagsType = dt_poster_x.BilagsType;
                                creditor_transaction.UdligningsID = dt_poster_x.UdligningsID;
                                creditor_transaction.KreBilagsNr = dt_poster_x.KreBilagsNr;
                                creditor_transaction.Closed = dt_poster_x.Closed;
                                creditor_transaction.TransAkt = dt_poster_x.TransAkt;
                                creditor_transaction.doc_type = dt_poster_x.doc_type;
                                creditor_transaction.cdate = dt_poster_x.cdate;
                                creditor_transaction.MomsKode = dt_poster_x.MomsKode;
                                creditor_transaction.MomsPct = dt_poster_x.MomsPct;
                                creditor_transaction.AppUsers_id = dt_poster_x.AppUsers_id;
                                creditor_transaction.unique_guid = dt_poster_x.unique_guid;
                                creditor_transaction.UdlignetBelobRV = dt_poster_x.UdlignetBelobRV;
                                creditor_transaction.proj_hvd_id = dt_poster_x.proj_hvd_id;
                                creditor_transaction.art_id = dt_poster_x.art_id;
                                creditor_transaction.employee_id = dt_poster_x.employee_id;
                                creditor_transaction.pay_date_changed = dt_poster_x.pay_date_changed;
                                creditor_transaction.pay_date_changed_date = dt_poster_x.pay_date_changed_date;
                                creditor_transaction.pay_date_changed_by = dt_poster_x.pay_date_changed_by;
                                creditor_transaction.pay_date_changed_note = dt_poster_x.pay_date_changed_note;
                                creditor_transaction.tax_code = dt_poster_x.tax_code;
                                creditor_transaction.unique_guid_line = dt_poster_x.unique_guid_line;
                                creditor_transaction.note = dt_poster_x.note;

                                // Each row stores the balance after its own amount. For example,
                                // BelobRV values of 100, -40 and 25 give running totals of 100, 60
                                // and 85.
                                RunningTotal += dt_poster_x.BelobRV;
                                creditor_transaction.RunningTotal = RunningTotal;
                                creditor_transactions.Add(creditor_transaction);
                            }

                            // The date filter runs after the totals are set, so the first row
                            // shown still carries the balance of all earlier postings. Comparing
                            // with less than EndDate plus one day keeps postings at any time of
                            // day on EndDate. The list is then reversed to newest first, and each
                            // row's RunningTotal is still the balance up to and including that
                            // row. For example, with postings of 100, -40 and 25 and only the last
                            // two in range, the grid shows 25 with a total of 85 above -40 with a
                            // total of 60.
                            if (creditor_transactions.Count > 0)
                            {
                                creditor_transactions = (from w in creditor_transactions
                                                         where w.Dato >= StartDate && w.Dato < EndDate.AddDays(1)
                                                         select w).OrderByDescending(o => o.Dato).ThenByDescending(t => t.BilagsNr).ThenByDescending(t => t.id).ToList();
                            }
                            else
                            {
                                creditor_transactions = new List<CreditorTransaction>();

                            }

                        }

                        // The DataTable is cleared once its rows have been copied, since the grid
                        // binds to the list of CreditorTransaction objects and not to dt_Poster.
                        this.dt_Poster.Clear();

                        bs_Poster.DataSource = creditor_transactions;
                        // Setting the binding here triggers gridPoster_InitializeLayout and, for
                        // each row, gridPoster_InitializeRow.
                        gridPoster.SetDataBinding(bs_Poster, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp is turned into a filename-like token by replacing slashes and
                // spaces with underscores and removing colons. The account number is logged as
                // context.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs GetPosts (#FULL)", ex, "account_no:" + account_no);
            }

            // This runs whether or not the load threw, because the catch above never rethrows, so
            // the wait form is always closed and disposed.
            if (show_loader)
            {
                _runWaitForm.SetLoaderText("Indlæst");
                _runWaitForm.CloseWaitForm(500);
                _runWaitForm.Dispose();
            }

        }

        /// <summary>
        /// Sets up the posting grid's columns. Every column is hidden first, and then only the
        /// listed ones are shown with Danish captions. Columns other than RunningTotal are accessed
        /// by name without an existence check, so a bound type lacking one of them makes this
        /// handler throw.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int VisiblePosition = 0;

            UltraGridBand Posts = e.Layout.Bands[0];

            /// Hide all columns as default
            for (int i = 0; i <= Posts.Columns.Count - 1; i++)
            {
                // Hiding every column first means any property of CreditorTransaction not named
                // below stays hidden.
                Posts.Columns[i].Hidden = true;

                ///Initialize Filters for every column
                GridFilter.@default = Posts.Columns[i];

                // Each column gets the purchase amount setup with false first. Selected amount
                // columns are set again with amount_decimal_column at the end of this handler,
                // after the saved layout is applied.
                Landaro.Utilities.GridValues.amount_decimal_column_purch(Posts.Columns[i], false);
            }

            // VisiblePosition goes up by one before each column, so the columns take positions 1,
            // 2, 3 and so on in the order they appear in the code.
            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["Dato"].Header.Caption = "Dato";
            Posts.Columns["Dato"].Width = 60;
            Posts.Columns["Dato"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["Dato"].Hidden = false;
            Posts.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            Posts.Columns["BilagsNr"].Width = 60;
            Posts.Columns["BilagsNr"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["BilagsNr"].Hidden = false;
            Posts.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["Tekst"].Header.Caption = "Tekst";
            Posts.Columns["Tekst"].Width = 200;
            Posts.Columns["Tekst"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["Tekst"].Hidden = false;
            Posts.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            // The creditor's own voucher number is shown under the caption "Eks.Bilags".
            Posts.Columns["KreBilagsNr"].Header.Caption = "Eks.Bilags";
            Posts.Columns["KreBilagsNr"].Width = 60;
            Posts.Columns["KreBilagsNr"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["KreBilagsNr"].Hidden = false;
            Posts.Columns["KreBilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["BelobVAL"].Header.Caption = "Beløb i Valuta";
            Posts.Columns["BelobVAL"].Width = 70;
            Posts.Columns["BelobVAL"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["BelobVAL"].Hidden = false;
            Posts.Columns["BelobVAL"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["Valuta"].Header.Caption = "Valuta";
            Posts.Columns["Valuta"].Width = 40;
            Posts.Columns["Valuta"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["Valuta"].Hidden = false;
            Posts.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["Kurs"].Header.Caption = "Kurs";
            Posts.Columns["Kurs"].Width = 40;
            Posts.Columns["Kurs"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["Kurs"].Hidden = false;
            Posts.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["BelobRV"].Header.Caption = "Beløb";
            Posts.Columns["BelobRV"].Width = 70;
            Posts.Columns["BelobRV"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["BelobRV"].Hidden = false;
            Posts.Columns["BelobRV"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            Posts.Columns["TransAkt"].Width = 70;
            Posts.Columns["TransAkt"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["TransAkt"].Hidden = false;
            Posts.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
            Posts.Columns["UdlignetBelobRV"].Width = 70;
            Posts.Columns["UdlignetBelobRV"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["UdlignetBelobRV"].Hidden = false;
            Posts.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["Closed"].Header.Caption = "Lukket";
            Posts.Columns["Closed"].Width = 70;
            Posts.Columns["Closed"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["Closed"].Hidden = false;
            Posts.Columns["Closed"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition = VisiblePosition + 1;
            // The four pay-date-change columns get positions and captions but stay hidden here.
            // They are still named in visible_columns_on_load, which is passed to
            // set_grid_column_default_settings below.
            Posts.Columns["pay_date_changed"].Header.Caption = "Rettet";
            Posts.Columns["pay_date_changed"].Width = 70;
            Posts.Columns["pay_date_changed"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["pay_date_changed"].Hidden = true;
            Posts.Columns["pay_date_changed"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["pay_date_changed_date"].Header.Caption = "R.Dato";
            Posts.Columns["pay_date_changed_date"].Width = 70;
            Posts.Columns["pay_date_changed_date"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["pay_date_changed_date"].Hidden = true;
            Posts.Columns["pay_date_changed_date"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["pay_date_changed_by"].Header.Caption = "R.Af";
            Posts.Columns["pay_date_changed_by"].Width = 70;
            Posts.Columns["pay_date_changed_by"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["pay_date_changed_by"].Hidden = true;
            Posts.Columns["pay_date_changed_by"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["pay_date_changed_note"].Header.Caption = "R.Note";
            Posts.Columns["pay_date_changed_note"].Width = 100;
            Posts.Columns["pay_date_changed_note"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["pay_date_changed_note"].Hidden = true;
            Posts.Columns["pay_date_changed_note"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition = VisiblePosition + 1;
            Posts.Columns["tax_code"].Header.Caption = "Momskode";
            Posts.Columns["tax_code"].Width = 180;
            Posts.Columns["tax_code"].Header.VisiblePosition = VisiblePosition;
            Posts.Columns["tax_code"].Hidden = false;
            Posts.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;

            // The ValueList is reset to null and then rebuilt from _dt_tax_code using its
            // vat_short_code and id columns. Because the style is DropDownList, users can pick
            // only from that list. A tax_code that GetPosts filled with 0, or one with no match in
            // the list, shows as the single-space NullText.
            Posts.Columns["tax_code"].ValueList = null;
            Posts.Columns["tax_code"].ValueList = ultragrid_valuelist.datatable_to_valuelist(_dt_tax_code, "vat_short_code", "id", true);
            Posts.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            Posts.Columns["tax_code"].NullText = " ";
            Posts.Columns["tax_code"].SortIndicator = SortIndicator.None;
            Posts.Columns["tax_code"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            Posts.Columns["tax_code"].TabStop = false;
            Posts.Columns["tax_code"].MinWidth = 80;

            VisiblePosition = VisiblePosition + 1;
            // RunningTotal is checked before use, unlike the other columns, so the layout still
            // works if the bound type has no such column. VisiblePosition is still raised either
            // way.
            if (Posts.Columns.Exists("RunningTotal"))
            {
                Posts.Columns["RunningTotal"].Header.Caption = "Løbende Total";
                Posts.Columns["RunningTotal"].Width = 70;
                Posts.Columns["RunningTotal"].Header.VisiblePosition = VisiblePosition;
                Posts.Columns["RunningTotal"].Hidden = false;
                Posts.Columns["RunningTotal"].CellAppearance.TextHAlign = HAlign.Right;
            }

            // These four columns get captions but stay hidden from the first loop. The filter list
            // below includes them, but the on-load visible list does not.
            Posts.Columns["MomsbelobRV"].Header.Caption = "Moms";
            Posts.Columns["MomsbelobVAL"].Header.Caption = "Moms i valuta";
            Posts.Columns["MomsPct"].Header.Caption = "Moms %";
            Posts.Columns["note"].Header.Caption = "Note";
            
            // filter_list holds 21 names, and visible_columns_on_load holds its first 17.
            // KreBilagsNr, which is shown above, is in neither list.
            string[] filter_list = new string[] { "Dato", "Forfaldsdato", "BilagsNr", "Tekst", "BelobVAL", "Valuta", "Kurs", "BelobRV", "TransAkt", "UdlignetBelobRV", "Closed", "pay_date_changed", "pay_date_changed_date", "pay_date_changed_by", "pay_date_changed_note", "tax_code", "RunningTotal", "MomsbelobRV", "MomsbelobVAL", "MomsPct", "note"};   
            string[] visible_columns_on_load = new string[] { "Dato", "Forfaldsdato", "BilagsNr", "Tekst", "BelobVAL", "Valuta", "Kurs", "BelobRV", "TransAkt", "UdlignetBelobRV", "Closed", "pay_date_changed", "pay_date_changed_date", "pay_date_changed_by", "pay_date_changed_note", "tax_code", "RunningTotal"};   
            
            ultragrid.set_grid_column_default_settings(Posts, filter_list, visible_columns_on_load);
            ultragrid.set_grid_override_settings(gridPoster, true, true, true, true, AutoFitStyle.None, CellClickAction.EditAndSelectText);

            // The layout is captured after all the code above has run but before sel_displaylayout
            // applies the layout saved under this form's Name. So df_grid_display_poster holds the
            // layout built in code, not the saved one.
            df_grid_display_poster = ultragrid.get_displaylayout(gridPoster);
            ultragrid.sel_displaylayout(gridPoster, this.Name);

            // These amount formats are applied after the saved layout has been loaded.
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["MomsbelobRV"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["BelobRV"], true);
            if (Posts.Columns.Exists("RunningTotal"))
            {
                Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["RunningTotal"], true);
            }
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["BelobVAL"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["MomsbelobVAL"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["Kurs"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(Posts.Columns["MomsPct"], true);
        }

        /// <summary>
        /// Sets a row style from its status. A closed row is styled as "GridStatus 3", whatever its
        /// settled amount. An open row with a nonzero UdlignetBelobRV is styled as "GridStatus 4".
        /// Any other row keeps the grid's default look.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The direct cast needs a non-null bool. GetPosts always fills Closed, turning a
            // database null into false.
            if ((bool)e.Row.Cells["Closed"].Value == true)
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3";
            }
            else
            {
                decimal UdlignetBelobRV = 0.00m;
                // The cell value is parsed from its text. If parsing fails, UdlignetBelobRV ends
                // up as zero, so the row is treated as unsettled and left unstyled.
                decimal.TryParse(e.Row.Cells["UdlignetBelobRV"].Value.ToString(), out UdlignetBelobRV);

                // A nonzero settled amount on an open posting marks it as partly settled. The row,
                // its BilagsNr cell and its UdlignetBelobRV cell all get the status-4 styles.
                if (UdlignetBelobRV != 0.00m)
                {
                    e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 4";
                    e.Row.Cells["UdlignetBelobRV"].Appearance.StyleResourceName = "GridStatus 4 Light";
                }
            }
        }
    }
}
