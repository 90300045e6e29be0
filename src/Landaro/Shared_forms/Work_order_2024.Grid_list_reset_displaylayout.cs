/*
 * Rebuilds the column layout of one band of Grid_list. The loop first hides and locks every column
 * already in the band and moves it behind the rest, then a fixed sequence re-shows the work-order
 * columns in order, creating any unbound text and hour columns that are missing, and sets their
 * widths, alignment, number formats, edit rights and Danish captions. Two helpers in
 * Landaro.Functions.ultragrid then apply column defaults and grid overrides. The top band's layout
 * is captured into df_grid_display, sel_displaylayout is called with the form's Name, and the
 * expansion indicator and view style follow the GridViewStyle field. Any exception inside the try
 * block stops the remaining steps and is shown in a message box.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.ImportDef;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// BandNo indexes Grid_list.DisplayLayout.Bands. That lookup runs before the try block, so
        /// a BandNo with no band fails out to the caller instead of reaching the message box.
        /// Values 0, 1 and 2 also choose the band caption. Every column name used below without an
        /// Exists check is expected to be in the band already; only the columns guarded by Exists
        /// and Add are created here.
        /// </summary>
        private void Grid_list_reset_displaylayout(int BandNo)
        {

            // k is the running visible position and is incremented before each column is placed.
            // StatusTxt gets 1, BilagsNr 2, BilagsDato 3, AnsvarligInit 4, and so on up to 39 for
            // TotalRemainingHours. Columns that stay hidden still use up a number, so the
            // positions of the visible columns have gaps.
            int k = 0;
            // pos starts at 1000 and is incremented before use, so the columns hidden by the loop
            // get positions 1001, 1002 and so on in band order. This keeps them all behind the
            // columns given a small k below. Among the hidden columns, the band's own column order
            // is kept.
            int pos = 1000;
            UltraGridBand band = Grid_list.DisplayLayout.Bands[BandNo];

            // skjul alle kolonner der ikke er med i Foreach
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                // These are the defaults for every column that exists at this point: hidden,
                // excluded from the column chooser, MinWidth 20 and NoEdit. A column that should
                // show must undo Hidden explicitly below. Columns added later in this method never
                // pass through this loop, so they carry only the settings given to them
                // explicitly.
                band.Columns[c].Hidden = true;
                GridFilter.@default = band.Columns[c];
                pos = pos + 1;
                band.Columns[c].Header.VisiblePosition = pos;
                band.Columns[c].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // MinWidth 20 is the lower bound for every column unless a later line raises it,
                // as ProFormaNo does with 50.
                band.Columns[c].MinWidth = 20;
                band.Columns[c].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
            }

            // Only bands 0, 1 and 2 get a caption. A deeper band keeps whatever header caption it
            // already had.
            if (BandNo == 0)
            {
                band.Header.Caption = "Hovedearbejdsordre";
            }
            else if (BandNo == 1)
            {
                band.Header.Caption = "Underarbejdsordre";
            }
            else if (BandNo == 2)
            {
                band.Header.Caption = "Underunderarbejdsordre";
            }

            try
            {
                k++;
                // StatusTxt is added as an unbound column when the band lacks it. The lines that
                // follow run in both cases, so an added column and one coming from the data end up
                // the same: plain text, string, visible at position 1, left-aligned, read-only and
                // offered in the column chooser.
                if (!band.Columns.Exists("StatusTxt"))
                {
                    band.Columns.Add("StatusTxt");
                }
                band.Columns["StatusTxt"].Style = ColumnStyle.Default;
                band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["StatusTxt"].DataType = typeof(string);
                band.Columns["StatusTxt"].Hidden = false;
                band.Columns["StatusTxt"].Header.VisiblePosition = k;
                band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["StatusTxt"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["StatusTxt"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                // StatusSort is typed Int16 and kept hidden and out of the chooser. It takes no k
                // value, so it keeps the position it has in the band.
                if (!band.Columns.Exists("StatusSort"))
                {
                    band.Columns.Add("StatusSort");
                }
                band.Columns["StatusSort"].DataType = typeof(System.Int16);
                band.Columns["StatusSort"].Hidden = true;
                band.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                k++;
                // BilagsNr at position 2 hides both the filter clear button and the filter
                // operator. ProFormaNo gets the same pair of settings further down.
                band.Columns["BilagsNr"].Width = 85;
                band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
                band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
                band.Columns["BilagsNr"].Header.VisiblePosition = k;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                band.Columns["BilagsDato"].Width = 85;
                band.Columns["BilagsDato"].Header.VisiblePosition = k;
                // BilagsDato stays hidden but still takes position 3, which is why AnsvarligInit
                // lands on 4 rather than 3.
                band.Columns["BilagsDato"].Hidden = true;
                band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BilagsDato"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                // AnsvarligInit follows the same create-if-missing pattern as StatusTxt. It is
                // explicitly locked with NoEdit because an added column would not have gone
                // through the loop above.
                if (!band.Columns.Exists("AnsvarligInit"))
                {
                    band.Columns.Add("AnsvarligInit");
                }
                band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
                band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["AnsvarligInit"].DataType = typeof(string);
                band.Columns["AnsvarligInit"].Hidden = false;
                band.Columns["AnsvarligInit"].Header.VisiblePosition = k;
                band.Columns["AnsvarligInit"].Width = 100;
                band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                band.Columns["OpgPlanStartDate"].Width = 85;
                band.Columns["OpgPlanStartDate"].Header.VisiblePosition = k;
                band.Columns["OpgPlanStartDate"].Hidden = false;
                band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                k++;
                // DayText is created when missing and placed at 6, but it stays hidden. Only its
                // caption "Ugedag" is set later.
                if (!band.Columns.Exists("DayText"))
                {
                    band.Columns.Add("DayText");
                }
                band.Columns["DayText"].Style = ColumnStyle.Default;
                band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["DayText"].DataType = typeof(string);
                band.Columns["DayText"].Hidden = true;
                band.Columns["DayText"].Header.VisiblePosition = k;
                band.Columns["DayText"].Width = 100;
                band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["DayText"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                band.Columns["OpgPlanSlutDate"].Width = 85;
                band.Columns["OpgPlanSlutDate"].Header.VisiblePosition = k;
                band.Columns["OpgPlanSlutDate"].Hidden = true;
                band.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["OpgPlanSlutDate"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                // The debtor number, name and customer reference stay visible at positions 8 to
                // 10. The address, postal code and city columns that follow take 11 to 13 but
                // remain hidden.
                band.Columns["FakKundeNr"].Width = 75;
                band.Columns["FakKundeNr"].Header.VisiblePosition = k;
                band.Columns["FakKundeNr"].Hidden = false;
                band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["FakKundeNavn"].Width = 250;
                band.Columns["FakKundeNavn"].Header.VisiblePosition = k;
                band.Columns["FakKundeNavn"].Hidden = false;
                band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["KundeReference"].Width = 150;
                band.Columns["KundeReference"].Header.VisiblePosition = k;
                band.Columns["KundeReference"].Hidden = false;
                band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;
                k++;
                band.Columns["FakKundeAdr1"].Width = 150;
                band.Columns["FakKundeAdr1"].Header.VisiblePosition = k;
                band.Columns["FakKundeAdr1"].Hidden = true;
                band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["FakKundePostNr"].Width = 85;
                band.Columns["FakKundePostNr"].Header.VisiblePosition = k;
                band.Columns["FakKundePostNr"].Hidden = true;
                band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                band.Columns["FakKundeBy"].Width = 150;
                band.Columns["FakKundeBy"].Header.VisiblePosition = k;
                band.Columns["FakKundeBy"].Hidden = true;
                band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                // The two free-text columns get the widest width in this method, 300, and stay
                // left-aligned.
                band.Columns["OpgBeskrivelse"].Width = 300;
                band.Columns["OpgBeskrivelse"].Header.VisiblePosition = k;
                band.Columns["OpgBeskrivelse"].Hidden = false;
                band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["OpgInternTxt"].Width = 300;
                band.Columns["OpgInternTxt"].Header.VisiblePosition = k;
                band.Columns["OpgInternTxt"].Hidden = false;
                band.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["Subtotal"].Width = 100;
                band.Columns["Subtotal"].Header.VisiblePosition = k;
                band.Columns["Subtotal"].Hidden = false;
                band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
                // The pattern groups thousands and always shows two decimals with at least one
                // integer digit. For example, 1234.5 shows as 1,234.50 and 0.5 as 0.50. The actual
                // group and decimal separators come from the format provider set as FormatInfo on
                // the next line.
                band.Columns["Subtotal"].Format = "###,###,###,##0.00";
                band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

                k++;
                band.Columns["LockedBy"].Width = 85;
                band.Columns["LockedBy"].Header.VisiblePosition = k;
                band.Columns["LockedBy"].Hidden = false;
                band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;
                k++;
                // TypeTxt is the last column in the sequence created as a visible plain-text
                // string column, at position 18.
                if (!band.Columns.Exists("TypeTxt"))
                {
                    band.Columns.Add("TypeTxt");
                }
                band.Columns["TypeTxt"].Style = ColumnStyle.Default;
                band.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["TypeTxt"].DataType = typeof(string);
                band.Columns["TypeTxt"].Hidden = false;
                band.Columns["TypeTxt"].Header.VisiblePosition = k;
                band.Columns["TypeTxt"].Width = 100;
                band.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["TypeTxt"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["PDFEmail"].Width = 150;
                band.Columns["PDFEmail"].Header.VisiblePosition = k;
                band.Columns["PDFEmail"].Hidden = true;
                band.Columns["PDFEmail"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["LeveringsDato"].Width = 85;
                band.Columns["LeveringsDato"].Header.VisiblePosition = k;
                band.Columns["LeveringsDato"].Hidden = true;
                band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                band.Columns["OpgTitle"].Width = 150;
                band.Columns["OpgTitle"].Header.VisiblePosition = k;
                band.Columns["OpgTitle"].Hidden = true;
                band.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Left;


                k++;
                // The id column stays hidden and out of the chooser. Its _str companion, created
                // below when missing and also hidden here, is put back into the chooser after the
                // helper calls near the end. The department and sales_person pairs follow the same
                // pattern.
                band.Columns["time_entry_types_id"].Header.VisiblePosition = k;
                band.Columns["time_entry_types_id"].Hidden = true;
                band.Columns["time_entry_types_id"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                k++;
                if (!band.Columns.Exists("time_entry_types_id_str"))
                {
                    band.Columns.Add("time_entry_types_id_str");
                }
                band.Columns["time_entry_types_id_str"].Width = 100;
                band.Columns["time_entry_types_id_str"].Header.VisiblePosition = k;
                band.Columns["time_entry_types_id_str"].Hidden = true;
                band.Columns["time_entry_types_id_str"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["time_entry_types_id_str"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = k;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                k++;
                // department_str is first hidden and excluded, so that state is the default. The
                // licence check below is the only thing in this method that shows it.
                if (!band.Columns.Exists("department_str"))
                {
                    band.Columns.Add("department_str");
                }
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = k;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["department_str"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // When LicenseUtils.Departments is true, department_str is shown at position 24
                // and offered in the chooser. Otherwise it stays hidden and excluded. The raw
                // department column stays hidden either way.
                if (LicenseUtils.Departments)
                {
                    band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                    band.Columns["department_str"].Hidden = false;
                }

                k++;
                band.Columns["sales_person"].Header.VisiblePosition = k;
                band.Columns["sales_person"].Hidden = true;
                band.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                k++;
                if (!band.Columns.Exists("sales_person_str"))
                {
                    band.Columns.Add("sales_person_str");
                }
                band.Columns["sales_person_str"].Width = 100;
                band.Columns["sales_person_str"].Header.VisiblePosition = k;
                band.Columns["sales_person_str"].Hidden = true;
                band.Columns["sales_person_str"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["sales_person_str"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger

                k++;
                // AppUserName is created when missing but gets no explicit activation. When it
                // already came from the data, it keeps the NoEdit state set by the loop.
                if (!band.Columns.Exists("AppUserName"))
                {
                    band.Columns.Add("AppUserName");
                }
                band.Columns["AppUserName"].Width = 100;
                band.Columns["AppUserName"].Header.VisiblePosition = k;
                band.Columns["AppUserName"].Hidden = true;
                band.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Left;

                k++;
                band.Columns["ProFormaNo"].Width = 80;
                // ProFormaNo raises its MinWidth from the loop's 20 to 50.
                band.Columns["ProFormaNo"].MinWidth = 50;
                band.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
                band.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
                band.Columns["ProFormaNo"].Header.VisiblePosition = k;
                band.Columns["ProFormaNo"].Hidden = false;
                band.Columns["ProFormaNo"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                band.Columns["sync_to_mobil"].Width = 80;
                band.Columns["sync_to_mobil"].Header.VisiblePosition = k;
                band.Columns["sync_to_mobil"].Hidden = true;
                band.Columns["sync_to_mobil"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                band.Columns["Locked"].Width = 50;
                band.Columns["Locked"].Header.VisiblePosition = k;
                band.Columns["Locked"].Hidden = true;
                band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

                k++;
                // second_wo_no is a bound column that is forced to plain text and locked again, so
                // it shows its value as text even if the band had given it another style.
                band.Columns["second_wo_no"].Style = ColumnStyle.Default;
                band.Columns["second_wo_no"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["second_wo_no"].Hidden = false;
                band.Columns["second_wo_no"].Header.VisiblePosition = k;
                band.Columns["second_wo_no"].Width = 85;
                band.Columns["second_wo_no"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["second_wo_no"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger



                k++;
                band.Columns["hours_estimated"].Width = 100;
                band.Columns["hours_estimated"].Header.VisiblePosition = k;
                band.Columns["hours_estimated"].Hidden = false;
                band.Columns["hours_estimated"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["hours_estimated"].Format = "###,###,###,##0.00";
                band.Columns["hours_estimated"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);
                // hours_estimated and hours_extra_added are the only columns this method sets to
                // AllowEdit, each with TabStop true. Every other column shown here is read-only,
                // either from the loop or from an explicit NoEdit.
                band.Columns["hours_estimated"].CellActivation = Activation.AllowEdit;
                band.Columns["hours_estimated"].TabStop = true;

                k++;
                band.Columns["hours_calculated"].Width = 100;
                band.Columns["hours_calculated"].Header.VisiblePosition = k;
                band.Columns["hours_calculated"].Hidden = false;
                band.Columns["hours_calculated"].CellAppearance.TextHAlign = HAlign.Right;
                // hours_calculated and hours_employee use the same two-decimal format as Subtotal
                // but stay read-only through the loop's NoEdit.
                band.Columns["hours_calculated"].Format = "###,###,###,##0.00";
                band.Columns["hours_calculated"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

                k++;
                band.Columns["hours_employee"].Width = 100;
                band.Columns["hours_employee"].Header.VisiblePosition = k;
                band.Columns["hours_employee"].Hidden = false;
                band.Columns["hours_employee"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["hours_employee"].Format = "###,###,###,##0.00";
                band.Columns["hours_employee"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

                k++;
                // CompletedHoursPct, RemainingHours and their Total variants are created as
                // decimal columns when missing. They are read-only, and TabStop false makes
                // keyboard tabbing skip them. This method sets no values for them.
                if (!band.Columns.Exists("CompletedHoursPct"))
                {
                    band.Columns.Add("CompletedHoursPct");
                }
                band.Columns["CompletedHoursPct"].Style = ColumnStyle.Default;
                band.Columns["CompletedHoursPct"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["CompletedHoursPct"].DataType = typeof(decimal);
                band.Columns["CompletedHoursPct"].Hidden = false;
                band.Columns["CompletedHoursPct"].Header.VisiblePosition = k;
                band.Columns["CompletedHoursPct"].Width = 85;
                band.Columns["CompletedHoursPct"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["CompletedHoursPct"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["CompletedHoursPct"].TabStop = false;


                k++;
                if (!band.Columns.Exists("RemainingHours"))
                {
                    band.Columns.Add("RemainingHours");
                }
                band.Columns["RemainingHours"].Style = ColumnStyle.Default;
                band.Columns["RemainingHours"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["RemainingHours"].DataType = typeof(decimal);
                band.Columns["RemainingHours"].Hidden = false;
                band.Columns["RemainingHours"].Header.VisiblePosition = k;
                band.Columns["RemainingHours"].Width = 85;
                band.Columns["RemainingHours"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["RemainingHours"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["RemainingHours"].TabStop = false;





                k++;
                // hours_extra_added sits at 37, between the plain and the Total hour columns. Its
                // formatting and edit settings match hours_estimated.
                band.Columns["hours_extra_added"].Width = 100;
                band.Columns["hours_extra_added"].Header.VisiblePosition = k;
                band.Columns["hours_extra_added"].Hidden = false;
                band.Columns["hours_extra_added"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["hours_extra_added"].Format = "###,###,###,##0.00";
                band.Columns["hours_extra_added"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);
                band.Columns["hours_extra_added"].CellActivation = Activation.AllowEdit;
                band.Columns["hours_extra_added"].TabStop = true;




                k++;
                if (!band.Columns.Exists("TotalCompletedHoursPct"))
                {
                    band.Columns.Add("TotalCompletedHoursPct");
                }
                band.Columns["TotalCompletedHoursPct"].Style = ColumnStyle.Default;
                band.Columns["TotalCompletedHoursPct"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["TotalCompletedHoursPct"].DataType = typeof(decimal);
                band.Columns["TotalCompletedHoursPct"].Hidden = false;
                band.Columns["TotalCompletedHoursPct"].Header.VisiblePosition = k;
                band.Columns["TotalCompletedHoursPct"].Width = 85;
                band.Columns["TotalCompletedHoursPct"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["TotalCompletedHoursPct"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["TotalCompletedHoursPct"].TabStop = false;


                k++;
                if (!band.Columns.Exists("TotalRemainingHours"))
                {
                    band.Columns.Add("TotalRemainingHours");
                }
                band.Columns["TotalRemainingHours"].Style = ColumnStyle.Default;
                band.Columns["TotalRemainingHours"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["TotalRemainingHours"].DataType = typeof(decimal);
                band.Columns["TotalRemainingHours"].Hidden = false;
                band.Columns["TotalRemainingHours"].Header.VisiblePosition = k;
                band.Columns["TotalRemainingHours"].Width = 85;
                band.Columns["TotalRemainingHours"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["TotalRemainingHours"].CellActivation = Activation.NoEdit; // alle celler er låst for alm. bruger
                band.Columns["TotalRemainingHours"].TabStop = false;



                // This array is passed as the second argument to set_grid_column_default_settings.
                // Besides the columns placed above, it names columns this method never re-shows,
                // such as Alfa1 to Alfa5, the LevKunde fields, and the price and Moms columns. As
                // far as this method goes, those stay hidden from the loop.
                string[] sTextAlignRightColumns = new string[] { "StatusTxt", "BilagsNr", "AnsvarligInit", "OpgPlanStartDate", "OpgPlanSlutDate", "BilagsDato",
            "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "FakKundeTlf", "FakKundeMobil", "LeveringsDato",
            "OpgBeskrivelse", "OpgTitle", "OpgInternTxt", "Locked", "LockedBy", "PDFEmail", "sync_to_mobil", "Alfa1", "Alfa2", "Alfa3", "Alfa4", "Alfa5", 
            "LevKundeNr", "LevKundeNavn", "LevKundeAtt", "LevKundeAdr1", "LevKundePostNr", "LevKundeBy",
            "KundeReference", "department_str", "ProFormaNo",  "AppUserName", "TypeTxt","second_wo_no",
            "Subtotal", "Momspligtigt", "Moms", "Ialt",
            "SubtotalRest", "MomspligtigtRest", "MomsRest", "IaltRest", 
            "cost_price", "cost_price_rest", "list_price", "list_price_rest", 
            "hours_estimated", "hours_calculated", "hours_employee",
            "RemainingHours", "CompletedHoursPct", "hours_extra_added", "TotalRemainingHours", "TotalCompletedHoursPct"
             
            };

                // This shorter array is the third argument to the same helper and mostly names
                // columns that are visible above.
                string[] sCaptionColumns = new string[] { "StatusTxt", "BilagsNr", "AnsvarligInit", "OpgPlanStartDate", "FakKundeNr", "FakKundeNavn",
            "KundeReference", "OpgBeskrivelse",
            "OpgInternTxt", "Subtotal","LockedBy","LockedBy","TypeTxt","second_wo_no"
            };


                // The price, VAT and rest columns are only captioned here, not shown. They are
                // looked up without an Exists check, so the band has to contain them.
                band.Columns["cost_price"].Header.Caption = "Kostpris";
                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["Subtotal"].Header.Caption = "Subtotal";
                band.Columns["Momspligtigt"].Header.Caption = "Momspligtigt";
                band.Columns["Moms"].Header.Caption = "Moms";
                band.Columns["Ialt"].Header.Caption = "I alt";

                band.Columns["cost_price_rest"].Header.Caption = "Kostpris (Rest)";
                band.Columns["list_price_rest"].Header.Caption = "Listepris (Rest)";
                band.Columns["SubtotalRest"].Header.Caption = "Subtotal (Rest)";
                band.Columns["MomspligtigtRest"].Header.Caption = "Momspligtigt (Rest)";
                band.Columns["MomsRest"].Header.Caption = "Moms (Rest)";
                band.Columns["IaltRest"].Header.Caption = "I alt (Rest)";




                // These captions override the header text for bound columns. For OpgPlanSlutDate,
                // BilagsDato and the address fields, a caption is set even though the column stays
                // hidden.
                band.Columns["BilagsNr"].Header.Caption = "ArbejdsordreNr.";
                band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
                band.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
                band.Columns["BilagsDato"].Header.Caption = "Dato";
                band.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
                band.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
                band.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
                band.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
                band.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
                band.Columns["FakKundeTlf"].Header.Caption = "DebitorTlf";
                band.Columns["FakKundeMobil"].Header.Caption = "DebitorMobil";
                band.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
                band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
                band.Columns["OpgTitle"].Header.Caption = "Title";
                band.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
                band.Columns["Locked"].Header.Caption = "Låst";
                band.Columns["LockedBy"].Header.Caption = "Låst af";
                band.Columns["PDFEmail"].Header.Caption = "Afsender Email";
                band.Columns["sync_to_mobil"].Header.Caption = "Mobil app";

                band.Columns["KundeReference"].Header.Caption = "Kundereference";
                band.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
                band.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
                band.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
                band.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
                band.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
                band.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";

                // Each column checked here was created above when missing, so by this point the
                // check passes. This keeps the caption step from depending on that earlier code.
                if (band.Columns.Exists("DayText"))
                {
                    band.Columns["DayText"].Header.Caption = "Ugedag";
                }
                if (band.Columns.Exists("StatusTxt"))
                {
                    band.Columns["StatusTxt"].Header.Caption = "Status";
                }
                if (band.Columns.Exists("TypeTxt"))
                {
                    band.Columns["TypeTxt"].Header.Caption = "Jobtype";
                }
                if (band.Columns.Exists("AnsvarligInit"))
                {
                    band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
                }
                if (band.Columns.Exists("sales_person_str"))
                {
                    band.Columns["sales_person_str"].Header.Caption = "Sælger";
                }
                if (band.Columns.Exists("department_str"))
                {
                    band.Columns["department_str"].Header.Caption = "Afdeling";
                }
                band.Columns["ProFormaNo"].Header.Caption = "ProForma";
                band.Columns["second_wo_no"].Header.Caption = "Sagsnr.";
                if (band.Columns.Exists("time_entry_types_id_str"))
                {
                    band.Columns["time_entry_types_id_str"].Header.Caption = "Timetype";
                }
                if (band.Columns.Exists("AppUserName"))
                {
                    band.Columns["AppUserName"].Header.Caption = "Oprettet af";
                }

                // Each Alfa caption comes from workorder_translate when that text is non-empty.
                // When it is null or empty, the caption falls back to "Tekst 1" to "Tekst 5".
                band.Columns["Alfa1"].Header.Caption = (string.IsNullOrEmpty(Landaro.Parameters.workorder_translate.Text1) ? "Tekst 1" : Landaro.Parameters.workorder_translate.Text1);
                band.Columns["Alfa2"].Header.Caption = (string.IsNullOrEmpty(Landaro.Parameters.workorder_translate.Text2) ? "Tekst 2" : Landaro.Parameters.workorder_translate.Text2);
                band.Columns["Alfa3"].Header.Caption = (string.IsNullOrEmpty(Landaro.Parameters.workorder_translate.Text3) ? "Tekst 3" : Landaro.Parameters.workorder_translate.Text3);
                band.Columns["Alfa4"].Header.Caption = (string.IsNullOrEmpty(Landaro.Parameters.workorder_translate.Text4) ? "Tekst 4" : Landaro.Parameters.workorder_translate.Text4);
                band.Columns["Alfa5"].Header.Caption = (string.IsNullOrEmpty(Landaro.Parameters.workorder_translate.Text5) ? "Tekst 5" : Landaro.Parameters.workorder_translate.Text5);

                band.Columns["hours_estimated"].Header.Caption = "Estimeret timer";
                band.Columns["hours_calculated"].Header.Caption = "P-Timer";
                band.Columns["hours_employee"].Header.Caption = "Medarbejdertimer";
                if (band.Columns.Exists("CompletedHoursPct"))
                {
                    band.Columns["CompletedHoursPct"].Header.Caption = "% Udført";
                }
                if (band.Columns.Exists("RemainingHours"))
                {
                    band.Columns["RemainingHours"].Header.Caption = "Timer til rådighed";
                }

                // hours_extra_added is captioned directly without Exists, like the other bound
                // hour columns.
                band.Columns["hours_extra_added"].Header.Caption = "Timer +/-";
                if (band.Columns.Exists("TotalCompletedHoursPct"))
                {
                    band.Columns["TotalCompletedHoursPct"].Header.Caption = "% Udført +/-";
                }
                if (band.Columns.Exists("TotalRemainingHours"))
                {
                    band.Columns["TotalRemainingHours"].Header.Caption = "Resterende timer";
                }

                // Both helpers run after every per-column setting above. Anything they assign to
                // these columns replaces the values set earlier in this method.
                Landaro.Functions.ultragrid.set_grid_column_default_settings(band, sTextAlignRightColumns, sCaptionColumns);

                // The override helper gets the whole Grid_list together with BandNo.
                // RedNumberInBrackets is passed as the grid number style, so the colouring of
                // numbers is left to that helper.
                Landaro.Functions.ultragrid.set_grid_override_settings(this.Grid_list, true, true, true, true, 0, AutoFitStyle.ExtendLastColumn,
                    CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.RowIndex, BandNo, true, Utilities.GridNumberColorStyle.RedNumberInBrackets);
                // These lines come after both helper calls. Whatever the helpers set for this
                // chooser flag on the two _str columns is replaced here, which leaves them
                // selectable in the column chooser.
                band.Columns["time_entry_types_id_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                band.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                // Only for the top band, the layout as this method built it is stored in
                // df_grid_display. This happens before sel_displaylayout, so the stored copy
                // reflects the defaults above and not anything that call changes.
                if (BandNo == 0)
                {
                    df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(Grid_list);
                }

                // sel_displaylayout runs for every band and gets the form's Name, so it is keyed
                // by form rather than by band.
                Landaro.Functions.ultragrid.sel_displaylayout(Grid_list, this.Name);
                // HeaderClickAction is set after sel_displaylayout, so header clicks sort with
                // multi-column sorting whatever that call left in place.
                band.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

                if (band.Columns.Exists("StatusTxt"))
                {
                    // Sorting on StatusTxt uses this comparer instead of the grid's default
                    // comparison of the cell values. It is attached only when the column exists.
                    band.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo_2024();


                }

                // The indicator is reset first, so for any view style other than the two handled
                // below, the band is left with the reset default.
                Grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();
                if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
                {
                    // In multi-band view, CheckOnExpand shows the expansion indicator on each row
                    // until expanding it finds no child rows. In single-band view, the next branch
                    // never shows it.
                    Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
                }
                else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
                {
                    Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
                };
                // ViewStyle belongs to the whole grid, so each call for any band sets it again
                // from GridViewStyle.
                Grid_list.DisplayLayout.ViewStyle = GridViewStyle;

            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Every setting applied before the failing
                // step remains on the band, and nothing after it runs.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
