/*
 * Configures one band of the work-order grid, Grid_list, and is meant to be called once per band
 * number. A status value list is built once on the shared display layout, and every column of the
 * band is then hidden, pushed to the end and locked. After that, a fixed set of columns is shown
 * again in a set order, with widths, alignment, formats and edit rights, and unbound helper
 * columns are created where they are missing. The shared ultragrid helpers then apply default and
 * override settings, the saved display layout for this form is loaded, and edit rights, status
 * sorting and the expansion indicator are set last.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Shared.Class;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class work_order_overview
    {
        private void Grid_list_reset_displaylayout(int BandNo)
        {
            var dpl = this.Grid_list.DisplayLayout;
            //--Valuelist
            Infragistics.Win.ValueList list;
            // The value list lives on the grid's DisplayLayout rather than on the band, so it is
            // built only on the first call; calls for later bands reuse the same "ValueStatus"
            // list.
            if(!dpl.ValueLists.Exists("ValueStatus"))
            {
                // The enum value itself is not used; it only provides the enum type that
                // EnumToList turns into id/name pairs.
                Landaro.Utilities.OpgaveStatusTypes typ0 = Landaro.Utilities.OpgaveStatusTypes.Udfoert;
                var Sys_enum00 = Landaro.Utilities.SystemEnums.EnumToList(typ0.GetType());

                list = dpl.ValueLists.Add("ValueStatus");
                foreach (Landaro.Utilities.EnumValueClass o in Sys_enum00)
                {
                    // The status with Id 6 is left out of the list, so users cannot pick it in the
                    // dropdown. A cell whose value is 6 has no matching list item.
                    if (o.Id == 6)
                        continue;
                    list.ValueListItems.Add((int)o.Id, o.Name);
                }
            }
            
            // Vpos is the running visible position for the columns that are shown. Each shown
            // column adds one, so OpgStatus gets 1, BilagsNr 2, and so on down to TypeTxt at 31.
            int Vpos = 0;
            var band = this.Grid_list.DisplayLayout.Bands[BandNo];

            // Every column starts out hidden, disabled, out of tab order and out of the column
            // chooser. Its position is 1001, 1002, and onward, so any column not placed below
            // sorts after the chosen ones. For a band with 40 columns, the loop hands out 1001 to
            // 1040.
            int k1000 = 1000;
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].Header.VisiblePosition = k1000 += 1;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;
                band.Columns[i].MinWidth = 20;
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].TabStop = false;
                
            }

            // Only bands 0, 1 and 2 get a caption here; any deeper band keeps whatever caption it
            // already has.
            if ((BandNo == 0))
            {
                band.Header.Caption = "Hovedearbejdsordre";
            }
            else if ((BandNo == 1))
            {
                band.Header.Caption = "Underarbejdsordre";
            }
            else if ((BandNo == 2))
            {
                band.Header.Caption = "Underunderarbejdsordre";
            }

            Vpos = Vpos + 1;
            // This caption is temporary; it is overwritten with "Status" after the default
            // settings call further down.
            band.Columns["OpgStatus"].Header.Caption = "OpgStatus";
            band.Columns["OpgStatus"].Header.VisiblePosition = Vpos;
            band.Columns["OpgStatus"].Hidden = false;
            band.Columns["OpgStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The status column shows names from the shared value list while its cells keep the
            // integer ids. DropDownList with AllowEdit lets the user pick a status but not type
            // free text. Null values display as a single space.
            band.Columns["OpgStatus"].ValueList = dpl.ValueLists["ValueStatus"];
            band.Columns["OpgStatus"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["OpgStatus"].NullText = " ";
            band.Columns["OpgStatus"].Style = ColumnStyle.DropDownList;
            band.Columns["OpgStatus"].CellActivation = Activation.AllowEdit;
            band.Columns["OpgStatus"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["OpgStatus"].TabStop = true;

            // statussort
            if(!band.Columns.Exists("StatusSort"))
                band.Columns.Add("StatusSort");
            band.Columns["StatusSort"].DataType = typeof(Int16);
            band.Columns["StatusSort"].Hidden = true;
            band.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;

            Vpos = Vpos + 1;
            // BilagsNr, like most of the columns below that have no Exists check, is expected to
            // come from the bound data; only the guarded columns are created here.
            band.Columns["BilagsNr"].Width = 85;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            // Placing the filter operator with the operand and hiding the clear button keeps the
            // filter cell compact in this narrow 85-pixel column. ProFormaNo further down uses the
            // same setup.
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = Vpos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            

            Vpos = Vpos + 1;
            // second_wo_no stays read-only, as the loop left it. Its activation and tab stop are
            // restated here together with a plain-text display style.
            band.Columns["second_wo_no"].Style = ColumnStyle.Default;
            band.Columns["second_wo_no"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["second_wo_no"].Hidden = false;
            band.Columns["second_wo_no"].Header.VisiblePosition = Vpos;
            band.Columns["second_wo_no"].Width = 85;
            band.Columns["second_wo_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["second_wo_no"].CellActivation = Activation.Disabled;
            band.Columns["second_wo_no"].TabStop = false;

            Vpos = Vpos + 1;
            band.Columns["FakKundeNavn"].Width = 250;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = Vpos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["OpgTitle"].Width = 150;
            band.Columns["OpgTitle"].Header.VisiblePosition = Vpos;
            // OpgTitle gets a visible position but stays hidden. It is still listed in
            // default_needed below. LeveringsDato and OpgPlanSlutDate follow the same pattern.
            band.Columns["OpgTitle"].Hidden = true;
            band.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            // AnsvarligInit is an unbound string column added on demand. It is display-only, so
            // its values must be filled in by code that sets cell values rather than by the data
            // source.
            if(!band.Columns.Exists("AnsvarligInit"))
                band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["AnsvarligInit"].DataType = typeof(string);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = Vpos;
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Activation.Disabled;
            band.Columns["AnsvarligInit"].TabStop = false;


            Vpos = Vpos + 1;
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = Vpos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            
            Vpos = Vpos + 1;
            band.Columns["hours_estimated"].Width = 100;
            band.Columns["hours_estimated"].Header.VisiblePosition = Vpos;
            band.Columns["hours_estimated"].Hidden = false;
            band.Columns["hours_estimated"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The format pattern shows two decimals and groups the integer part, so 1234.5 renders
            // with a group separator after the 1 and ends in .50 or ,50. The separator characters
            // come from the FormatInfo returned by tools.NumberFormat.
            band.Columns["hours_estimated"].Format = "###,###,###,##0.00";
            band.Columns["hours_estimated"].FormatInfo = tools.NumberFormat(true);
            // hours_estimated is one of only three columns left editable, together with OpgStatus
            // and hours_extra_added. Enabling TabStop lets the keyboard move between those
            // editable cells.
            band.Columns["hours_estimated"].CellActivation = Activation.AllowEdit;
            band.Columns["hours_estimated"].TabStop = true;

            Vpos = Vpos + 1;
            band.Columns["hours_calculated"].Width = 100;
            band.Columns["hours_calculated"].Header.VisiblePosition = Vpos;
            band.Columns["hours_calculated"].Hidden = false;
            band.Columns["hours_calculated"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["hours_calculated"].Format = "###,###,###,##0.00";
            // hours_calculated gets the same number format but keeps the Disabled activation from
            // the loop, so it is display-only.
            band.Columns["hours_calculated"].FormatInfo = tools.NumberFormat(true);

            Vpos = Vpos + 1;
            band.Columns["hours_employee"].Width = 100;
            band.Columns["hours_employee"].Header.VisiblePosition = Vpos;
            band.Columns["hours_employee"].Hidden = false;
            band.Columns["hours_employee"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["hours_employee"].Format = "###,###,###,##0.00";
            band.Columns["hours_employee"].FormatInfo = tools.NumberFormat(true);

            Vpos = Vpos + 1;
            // The four percentage and remaining-hours columns are unbound decimal columns created
            // here when missing. They are read-only and out of tab order, so they only show values
            // placed into them elsewhere.
            if (!band.Columns.Exists("CompletedHoursPct"))
                band.Columns.Add("CompletedHoursPct");
            band.Columns["CompletedHoursPct"].Style = ColumnStyle.Default;
            band.Columns["CompletedHoursPct"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["CompletedHoursPct"].DataType = typeof(decimal);
            band.Columns["CompletedHoursPct"].Hidden = false;
            band.Columns["CompletedHoursPct"].Header.VisiblePosition = Vpos;
            band.Columns["CompletedHoursPct"].Width = 85;
            band.Columns["CompletedHoursPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["CompletedHoursPct"].CellActivation = Activation.Disabled;
            band.Columns["CompletedHoursPct"].TabStop = false;

            Vpos = Vpos + 1;
            if (!band.Columns.Exists("RemainingHours"))
                band.Columns.Add("RemainingHours");
            band.Columns["RemainingHours"].Style = ColumnStyle.Default;
            band.Columns["RemainingHours"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["RemainingHours"].DataType = typeof(decimal);
            band.Columns["RemainingHours"].Hidden = false;
            band.Columns["RemainingHours"].Header.VisiblePosition = Vpos;
            band.Columns["RemainingHours"].Width = 85;
            band.Columns["RemainingHours"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["RemainingHours"].CellActivation = Activation.Disabled;
            band.Columns["RemainingHours"].TabStop = false;

            Vpos = Vpos + 1;
            band.Columns["hours_extra_added"].Width = 100;
            band.Columns["hours_extra_added"].Header.VisiblePosition = Vpos;
            band.Columns["hours_extra_added"].Hidden = false;
            band.Columns["hours_extra_added"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["hours_extra_added"].Format = "###,###,###,##0.00";
            band.Columns["hours_extra_added"].FormatInfo = tools.NumberFormat(true);
            // hours_extra_added is editable like hours_estimated, and it is re-enabled again after
            // the saved layout is loaded.
            band.Columns["hours_extra_added"].CellActivation = Activation.AllowEdit;
            band.Columns["hours_extra_added"].TabStop = true;

            Vpos = Vpos + 1;
            if(!band.Columns.Exists("TotalCompletedHoursPct"))
                band.Columns.Add("TotalCompletedHoursPct");
            band.Columns["TotalCompletedHoursPct"].Style = ColumnStyle.Default;
            band.Columns["TotalCompletedHoursPct"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["TotalCompletedHoursPct"].DataType = typeof(decimal);
            band.Columns["TotalCompletedHoursPct"].Hidden = false;
            band.Columns["TotalCompletedHoursPct"].Header.VisiblePosition = Vpos;
            band.Columns["TotalCompletedHoursPct"].Width = 85;
            band.Columns["TotalCompletedHoursPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["TotalCompletedHoursPct"].CellActivation = Activation.Disabled;
            band.Columns["TotalCompletedHoursPct"].TabStop = false;

            Vpos = Vpos + 1;
            if (!band.Columns.Exists("TotalRemainingHours"))
                band.Columns.Add("TotalRemainingHours");
            band.Columns["TotalRemainingHours"].Style = ColumnStyle.Default;
            band.Columns["TotalRemainingHours"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["TotalRemainingHours"].DataType = typeof(decimal);
            band.Columns["TotalRemainingHours"].Hidden = false;
            band.Columns["TotalRemainingHours"].Header.VisiblePosition = Vpos;
            band.Columns["TotalRemainingHours"].Width = 85;
            band.Columns["TotalRemainingHours"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["TotalRemainingHours"].CellActivation = Activation.Disabled;
            band.Columns["TotalRemainingHours"].TabStop = false;


            Vpos = Vpos + 1;
            band.Columns["OpgPlanStartDate"].Width = 85;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = Vpos;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Both planning dates are display-only. The end date is hidden by default, while the
            // start date is shown.
            band.Columns["OpgPlanStartDate"].CellActivation = Activation.Disabled;

            Vpos = Vpos + 1;
            band.Columns["OpgPlanSlutDate"].Width = 85;
            band.Columns["OpgPlanSlutDate"].Header.VisiblePosition = Vpos;
            band.Columns["OpgPlanSlutDate"].Hidden = true;
            band.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["OpgPlanSlutDate"].CellActivation = Activation.Disabled;

            Vpos = Vpos + 1;
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = Vpos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["OpgBeskrivelse"].Width = 300;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = Vpos;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = Vpos;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = Vpos;
            band.Columns["Alfa2"].Hidden = false;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = Vpos;
            band.Columns["Alfa3"].Hidden = false;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["Alfa4"].Width = 150;
            band.Columns["Alfa4"].Header.VisiblePosition = Vpos;
            band.Columns["Alfa4"].Hidden = false;
            band.Columns["Alfa4"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["Alfa5"].Width = 150;
            band.Columns["Alfa5"].Header.VisiblePosition = Vpos;
            band.Columns["Alfa5"].Hidden = false;
            band.Columns["Alfa5"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = Vpos;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Vpos = Vpos + 1;
            band.Columns["department"].Width = 100;
            band.Columns["department"].Header.VisiblePosition = Vpos;
            band.Columns["department"].Hidden = true;
            band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The raw department column is kept hidden and out of the chooser; department_str is
            // the column meant to be shown.
            band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;

            Vpos = Vpos + 1;
            if (!band.Columns.Exists("department_str"))
                band.Columns.Add("department_str");
            band.Columns["department_str"].Width = 100;
            band.Columns["department_str"].Header.VisiblePosition = Vpos;
            band.Columns["department_str"].Hidden = true;
            band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["department_str"].CellActivation = Activation.Disabled;
            band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;
            band.Columns["department_str"].TabStop = false;
            // department_str is offered only under the Departments license flag. With the flag set
            // it becomes visible and available in the chooser; without it, it stays hidden and
            // excluded.
            if (Landaro.Utilities.LicenseUtils.Departments)
            {
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Never;
                band.Columns["department_str"].Hidden = false;
            }


            Vpos = Vpos + 1;
            band.Columns["sales_person"].Header.VisiblePosition = Vpos;
            // sales_person is hidden and excluded like department. Its text counterpart,
            // sales_person_str, is hidden here but is made available in the chooser after the
            // captions are set.
            band.Columns["sales_person"].Hidden = true;
            band.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;

            Vpos = Vpos + 1;
            if (!band.Columns.Exists("sales_person_str"))
                band.Columns.Add("sales_person_str");
            band.Columns["sales_person_str"].Width = 100;
            band.Columns["sales_person_str"].Header.VisiblePosition = Vpos;
            band.Columns["sales_person_str"].Hidden = true;
            band.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["sales_person_str"].CellActivation = Activation.Disabled;
            band.Columns["sales_person_str"].TabStop = false;

            Vpos = Vpos + 1;
            // ProFormaNo is the only column that raises its minimum width, from the 20 set in the
            // loop to 50.
            band.Columns["ProFormaNo"].Width = 80;
            band.Columns["ProFormaNo"].MinWidth = 50;
            band.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["ProFormaNo"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["ProFormaNo"].Header.VisiblePosition = Vpos;
            band.Columns["ProFormaNo"].Hidden = false;
            band.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            Vpos = Vpos + 1;
            // TypeTxt is another unbound, read-only string column and takes the last visible
            // position.
            if (!band.Columns.Exists("TypeTxt"))
                band.Columns.Add("TypeTxt");
            band.Columns["TypeTxt"].Style = ColumnStyle.Default;
            band.Columns["TypeTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["TypeTxt"].DataType = typeof(string);
            band.Columns["TypeTxt"].Hidden = false;
            band.Columns["TypeTxt"].Header.VisiblePosition = Vpos;
            band.Columns["TypeTxt"].Width = 100;
            band.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TypeTxt"].CellActivation = Activation.Disabled;
            band.Columns["TypeTxt"].TabStop = false;

            //Søgefelter
            var default_needed = new string[] { "OpgStatus", "BilagsNr", "second_wo_no", "FakKundeNavn", "OpgTitle", "AnsvarligInit", "LeveringsDato", "hours_estimated", "hours_calculated", "hours_employee", "RemainingHours", "CompletedHoursPct", "hours_extra_added",
                                                "TotalRemainingHours", "TotalCompletedHoursPct", "OpgPlanStartDate", "OpgPlanSlutDate", "FakKundeNr", "OpgBeskrivelse", "Alfa1", "Alfa2", "Alfa3", "Alfa4", "Alfa5", "KundeReference", "department_str", "sales_person_str", "ProFormaNo","TypeTxt" };
            // The summary list is the first fifteen names of default_needed. It ends at
            // TotalCompletedHoursPct, so dates, customer fields and texts are not passed as
            // summary columns.
            var default_needed_summary = new string[] { "OpgStatus", "BilagsNr", "second_wo_no", "FakKundeNavn", "OpgTitle", "AnsvarligInit", "LeveringsDato", "hours_estimated", "hours_calculated", "hours_employee", "RemainingHours", "CompletedHoursPct", "hours_extra_added",
                                                "TotalRemainingHours", "TotalCompletedHoursPct"};

            // The column default settings run before the captions below are assigned. This is why
            // the captions are set in a separate block after this call rather than alongside each
            // column's other settings.
            ultragrid.set_grid_column_default_settings(band, default_needed, default_needed_summary);
            // The override settings are applied to the whole Grid_list, but BandNo is passed
            // along. Negative numbers are shown in red.
            ultragrid.set_grid_override_settings(this.Grid_list, true, true, true, true, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect, null, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex, BandNo, true, GridNumberColorStyle.OnlyMinusInRed);

            band.Columns["BilagsNr"].Header.Caption = "ArbejdsordreNr.";
            band.Columns["second_wo_no"].Header.Caption = "Sagsnr.";
            band.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            band.Columns["OpgTitle"].Header.Caption = "Title";
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            band.Columns["OpgStatus"].Header.Caption = "Status";
            band.Columns["hours_estimated"].Header.Caption = "Estimeret timer";
            band.Columns["hours_calculated"].Header.Caption = "P-Timer";
            band.Columns["hours_employee"].Header.Caption = "Medarbejdertimer";
            band.Columns["CompletedHoursPct"].Header.Caption = "% Udført";
            band.Columns["RemainingHours"].Header.Caption = "Timer til rådighed";
            band.Columns["hours_extra_added"].Header.Caption = "Timer +/-";

            band.Columns["TotalCompletedHoursPct"].Header.Caption = "% Udført +/-";
            band.Columns["TotalRemainingHours"].Header.Caption = "Resterende timer";

            band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            band.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            band.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            // Each Alfa column uses the translated label from workorder_translate when it is
            // non-empty. Otherwise it falls back to "Tekst 1" to "Tekst 5", so a null or empty
            // translation still gives a readable header.
            band.Columns["Alfa1"].Header.Caption = string.IsNullOrEmpty(workorder_translate.Text1) ? "Tekst 1" : workorder_translate.Text1;
            band.Columns["Alfa2"].Header.Caption = string.IsNullOrEmpty(workorder_translate.Text2) ? "Tekst 2" : workorder_translate.Text2;
            band.Columns["Alfa3"].Header.Caption = string.IsNullOrEmpty(workorder_translate.Text3) ? "Tekst 3" : workorder_translate.Text3;
            band.Columns["Alfa4"].Header.Caption = string.IsNullOrEmpty(workorder_translate.Text4) ? "Tekst 4" : workorder_translate.Text4;
            band.Columns["Alfa5"].Header.Caption = string.IsNullOrEmpty(workorder_translate.Text5) ? "Tekst 5" : workorder_translate.Text5;
            band.Columns["KundeReference"].Header.Caption = "Kundereference";
            band.Columns["department_str"].Header.Caption = "Afdeling";           
            band.Columns["sales_person_str"].Header.Caption = "Sælger";
            band.Columns["ProFormaNo"].Header.Caption = "ProForma";
            band.Columns["TypeTxt"].Header.Caption = "Jobtype";
            // Set after the default settings call, this makes sales_person_str selectable in the
            // column chooser even though it starts hidden.
            band.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Never;

            // displaylayout
            if (BandNo == 0)
            {
                // df_grid_display is captured only for band 0, and before sel_displaylayout runs,
                // so it records the layout as built by this method up to this point.
                df_grid_display = ultragrid.get_displaylayout(Grid_list);
            }
            // The saved display layout is selected using the form's Name as the key, so each form
            // that uses this helper keeps its own layout.
            ultragrid.sel_displaylayout(Grid_list, this.Name);

            // These two lines act on the grid-wide Override, so active and selected row
            // appearances are switched off for all bands, not just this one.
            this.Grid_list.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.Override.SelectedAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;

            //Valuelist
            if (dpl.ValueLists.Exists("ValueStatus") &  band.Columns.Exists("OpgStatus"))
            {
                band.Columns["OpgStatus"].CellActivation = Activation.AllowEdit;
                band.Columns["OpgStatus"].ValueList = null;
                band.Columns["OpgStatus"].ValueList = dpl.ValueLists["ValueStatus"];
            }

            // The two editable hour columns get AllowEdit again at the end for the same reason.
            // The Exists checks keep these lines from looking up a column that is not present.
            if(band.Columns.Exists("hours_estimated"))
                band.Columns["hours_estimated"].CellActivation = Activation.AllowEdit;
            if (band.Columns.Exists("hours_extra_added"))
                band.Columns["hours_extra_added"].CellActivation = Activation.AllowEdit;

            // band.Layout is the grid's layout, so multi-column sorting by header click is turned
            // on through the layout-wide Override.
            band.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

            // A new comparer is attached on every call, so OpgStatus sorts through
            // StatusSortComparer_wo_overview rather than by the raw cell value.
            band.Columns["OpgStatus"].SortComparer = new StatusSortComparer_wo_overview();
            // The indicator is reset first, so if GridViewStyle is neither SingleBand nor
            // MultiBand, the band falls back to the default indicator behaviour. In single-band
            // view, rows show the indicator until expanded; in multi-band view, it is never shown.
            Grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();
            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
            {
                this.Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            }
            else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                this.Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
            }

            // The view style is written on each call, so the grid ends up with the GridViewStyle
            // value that was current for the last band configured.
            this.Grid_list.DisplayLayout.ViewStyle = GridViewStyle;
        }

    }

}
