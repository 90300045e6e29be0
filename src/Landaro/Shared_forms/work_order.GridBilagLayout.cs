/*
 * Builds and resets the column layout of the first band of the work-order list grid, grid_list.
 * The reset method runs in one pass: it hides every column and removes most from the column
 * chooser, then sets width, alignment, edit mode and visibility column by column, adding any
 * display column the data source lacks. A single running counter assigns each column its place, so
 * the order of the blocks sets the left-to-right order. Next come the headers and the shared
 * ultragrid settings, then the result is stored in df_grid_display, and last the form's Name is
 * handed to sel_displaylayout. The InitializeLayout handler only runs this reset.
 */
namespace Landaro.Shared_forms
{
    using Landaro.Functions;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    public partial class work_order : Form
    {

        /// <summary>
        /// Applies the code-defined default layout to band 0 of grid_list; it can be run more than
        /// once, since missing columns are added only when absent and every other step overwrites a
        /// property. It assumes the bound data already supplies the columns it reaches without an
        /// Exists check, such as BilagsNr, proj_no, FakKundeNr, Subtotal, Locked and the LevKunde
        /// columns.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            // Running column position, raised with a prefix increment before each block, so the
            // first column set (StatusTxt) gets position 1, BilagsNr 2, BilagsDato 3, and so on up
            // to Locked at 28.
            int defaultVisibleColumnPosition = 0;
        // Only the first band is configured; any child band keeps whatever layout it already has.
        Infragistics.Win.UltraWinGrid.UltraGridBand band = this.grid_list.DisplayLayout.Bands[0];
        // Keys that stay selectable in the column chooser after the loop below; a column whose key
        // is not listed here is hidden and cannot be brought back through the chooser unless a
        // later line changes that.
        string[] chooserColumns = new string[] { 
            "BilagsNr", "proj_no", "OpgPlanStartDate", "OpgPlanSlutDate", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "FakKundeTlf", "FakKundeMobil", "LeveringsDato", "OpgBeskrivelse", "OpgTitle", "OpgInternTxt", 
            "Subtotal", "Locked", "LockedBy", "PDFEmail", "sync_to_mobil", "LevKundeNr", "LevKundeNavn", "LevKundeAtt", "LevKundeAdr1", "LevKundePostNr", "LevKundeBy", "KundeReference", "sales_person", "ProFormaNo", "AppUserName"
         };
        // First pass over every column the band holds at this point; columns added further down
        // are not part of this loop.
        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
        {
            // Everything starts hidden, so a column is shown only where a later block sets Hidden
            // to false.
            column.Hidden = true;
            // GridFilter.@default is given each column in turn, so once the loop ends it holds the
            // band's last column.
            GridFilter.@default = column;
            // Excluded by default, then re-included on the next lines when the key is in
            // chooserColumns.
            column.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            // Exact, case-sensitive match against the list, since string.Equals does ordinal
            // comparison; for example "bilagsnr" would not match "BilagsNr" and would stay out of
            // the chooser.
            if (chooserColumns.Any<string>(new Func<string, bool>(column.Key.Equals)))
            {
                column.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
        }
        // StatusTxt takes position 1 (counter 0 raised to 1).
        int visiblePosition = ++defaultVisibleColumnPosition;
        // Added as an extra column only when the data source does not already have one with this
        // key, so running the reset again never adds a duplicate.
        if (!band.Columns.Exists("StatusTxt"))
        {
            band.Columns.Add("StatusTxt");
        }
        // Shown as read-only formatted text.
        band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        band.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
        band.Columns["StatusTxt"].DataType = typeof(string);
        band.Columns["StatusTxt"].Hidden = false;
        band.Columns["StatusTxt"].Header.VisiblePosition = visiblePosition;
        // Width, MinWidth and MaxWidth are all 80, which keeps the status column at a fixed 80
        // pixels.
        band.Columns["StatusTxt"].Width = 80;
        band.Columns["StatusTxt"].MinWidth = 80;
        band.Columns["StatusTxt"].MaxWidth = 80;
        band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        // Hidden short-typed companion to StatusTxt, kept out of the chooser so the user can never
        // show it.
        if (!band.Columns.Exists("StatusSort"))
        {
            band.Columns.Add("StatusSort");
        }
        band.Columns["StatusSort"].DataType = typeof(short);
        band.Columns["StatusSort"].Hidden = true;
        band.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

        // BilagsNr at position 2; its filter operator and clear button are hidden, so its filter
        // cell holds only the value.
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["BilagsNr"].Width = 80;
        band.Columns["BilagsNr"].MinWidth = 80;
        band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
        band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
        band.Columns["BilagsNr"].Header.VisiblePosition = visiblePosition;
        band.Columns["BilagsNr"].Hidden = false;
        band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

        visiblePosition = ++defaultVisibleColumnPosition;
        // 0x4b is 75 pixels, the width used here for the date and number columns.
        band.Columns["BilagsDato"].Width = 0x4b;
        band.Columns["BilagsDato"].Header.VisiblePosition = visiblePosition;
        band.Columns["BilagsDato"].Hidden = true;
        band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        band.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        visiblePosition = ++defaultVisibleColumnPosition;
        // AnsvarligInit, position 4, is created if missing and shown read-only; it was not in the
        // band during the chooser loop, so its chooser setting is not touched here.
        if (!band.Columns.Exists("AnsvarligInit"))
        {
            band.Columns.Add("AnsvarligInit");
        }
        band.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        band.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
        band.Columns["AnsvarligInit"].DataType = typeof(string);
        band.Columns["AnsvarligInit"].Hidden = false;
        band.Columns["AnsvarligInit"].Header.VisiblePosition = visiblePosition;
        band.Columns["AnsvarligInit"].Width = 100;
        band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["OpgPlanStartDate"].Width = 0x4b;
        band.Columns["OpgPlanStartDate"].Header.VisiblePosition = visiblePosition;
        band.Columns["OpgPlanStartDate"].Hidden = false;
        band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        band.Columns["OpgPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        // DayText takes position 6, between the start and end dates, but stays hidden and is also
        // absent from chooserColumns, so it is not shown by this code.
        visiblePosition = ++defaultVisibleColumnPosition;
        if (!band.Columns.Exists("DayText"))
        {
            band.Columns.Add("DayText");
        }
        band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        band.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
        band.Columns["DayText"].DataType = typeof(string);
        band.Columns["DayText"].Hidden = true;
        band.Columns["DayText"].Header.VisiblePosition = visiblePosition;
        band.Columns["DayText"].Width = 100;
        band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        band.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["OpgPlanSlutDate"].Width = 0x4b;
        band.Columns["OpgPlanSlutDate"].Header.VisiblePosition = visiblePosition;
        band.Columns["OpgPlanSlutDate"].Hidden = true;
        band.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        band.Columns["OpgPlanSlutDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["FakKundeNr"].Width = 0x4b;
        band.Columns["FakKundeNr"].Header.VisiblePosition = visiblePosition;
        band.Columns["FakKundeNr"].Hidden = false;
        band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["FakKundeNavn"].Width = 150;
        band.Columns["FakKundeNavn"].Header.VisiblePosition = visiblePosition;
        band.Columns["FakKundeNavn"].Hidden = false;
        band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["KundeReference"].Width = 150;
        band.Columns["KundeReference"].Header.VisiblePosition = visiblePosition;
        band.Columns["KundeReference"].Hidden = false;
        band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["FakKundeAdr1"].Width = 150;
        band.Columns["FakKundeAdr1"].Header.VisiblePosition = visiblePosition;
        band.Columns["FakKundeAdr1"].Hidden = true;
        band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["FakKundePostNr"].Width = 60;
        band.Columns["FakKundePostNr"].Header.VisiblePosition = visiblePosition;
        band.Columns["FakKundePostNr"].Hidden = true;
        band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["FakKundeBy"].Width = 150;
        band.Columns["FakKundeBy"].Header.VisiblePosition = visiblePosition;
        band.Columns["FakKundeBy"].Hidden = true;
        band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["OpgBeskrivelse"].Width = 150;
        band.Columns["OpgBeskrivelse"].Header.VisiblePosition = visiblePosition;
        band.Columns["OpgBeskrivelse"].Hidden = false;
        band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["OpgInternTxt"].Width = 150;
        band.Columns["OpgInternTxt"].Header.VisiblePosition = visiblePosition;
        band.Columns["OpgInternTxt"].Hidden = false;
        band.Columns["OpgInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        // Subtotal, position 16, is right-aligned for numbers.
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["Subtotal"].Width = 100;
        band.Columns["Subtotal"].Header.VisiblePosition = visiblePosition;
        band.Columns["Subtotal"].Hidden = false;
        band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        // The pattern groups digits and always shows two decimals: 1234.5 renders as 1,234.50 and
        // 0 as 0.00, because of the trailing 0 placeholders.
        band.Columns["Subtotal"].Format = "###,###,###,##0.00";
        // The group and decimal separators come from the format provider returned by
        // tools.NumberFormat(true).
        band.Columns["Subtotal"].FormatInfo = (IFormatProvider) tools.NumberFormat(true);

        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["LockedBy"].Width = 0x4b;
        band.Columns["LockedBy"].Header.VisiblePosition = visiblePosition;
        band.Columns["LockedBy"].Hidden = false;
        band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        visiblePosition = ++defaultVisibleColumnPosition;
        // TypeTxt is added if missing and placed at position 18, visible and read-only.
        if (!band.Columns.Exists("TypeTxt"))
        {
            band.Columns.Add("TypeTxt");
        }
        band.Columns["TypeTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        band.Columns["TypeTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
        band.Columns["TypeTxt"].DataType = typeof(string);
        band.Columns["TypeTxt"].Hidden = false;
        band.Columns["TypeTxt"].Header.VisiblePosition = visiblePosition;
        band.Columns["TypeTxt"].Width = 100;
        band.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["TypeTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        // PDFEmail gets the current value of visiblePosition, 18, because no increment comes
        // before it.
        band.Columns["PDFEmail"].Width = 150;
        band.Columns["PDFEmail"].Header.VisiblePosition = visiblePosition;
        band.Columns["PDFEmail"].Hidden = true;
        band.Columns["PDFEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["LeveringsDato"].Width = 0x4b;
        band.Columns["LeveringsDato"].Header.VisiblePosition = visiblePosition;
        band.Columns["LeveringsDato"].Hidden = true;
        band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["OpgTitle"].Width = 150;
        band.Columns["OpgTitle"].Header.VisiblePosition = visiblePosition;
        band.Columns["OpgTitle"].Hidden = true;
        band.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        visiblePosition = ++defaultVisibleColumnPosition;
        // The raw department column is hidden and kept out of the chooser; department_str, the
        // next column, is the one the user may pick.
        band.Columns["department"].Width = 100;
        band.Columns["department"].Header.VisiblePosition = visiblePosition;
        band.Columns["department"].Hidden = true;
        band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
        visiblePosition = ++defaultVisibleColumnPosition;
        // department_str is added if missing, captioned "Afdeling" and starts hidden and out of
        // the chooser.
        if (!band.Columns.Exists("department_str"))
        {
            band.Columns.Add("department_str");
        }
        band.Columns["department_str"].Header.Caption = "Afdeling";
        band.Columns["department_str"].Width = 100;
        band.Columns["department_str"].Header.VisiblePosition = visiblePosition;
        band.Columns["department_str"].Hidden = true;
        band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
        // Only when LicenseUtils.Departments is true does the department text enter the chooser;
        // it still starts hidden, so the user must pick it.
        if (LicenseUtils.Departments)
        {
            band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            band.Columns["department_str"].Hidden = true;
        }
        visiblePosition = ++defaultVisibleColumnPosition;
        // The raw sales_person key is hidden and out of the chooser even though it is in
        // chooserColumns, because this line runs after the loop and its setting wins;
        // sales_person_str is offered in its place further down.
        band.Columns["sales_person"].Header.VisiblePosition = visiblePosition;
        band.Columns["sales_person"].Hidden = true;
        band.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
        visiblePosition = ++defaultVisibleColumnPosition;
        // sales_person_str is added if missing and starts hidden; it is let into the chooser only
        // near the end of the method.
        if (!band.Columns.Exists("sales_person_str"))
        {
            band.Columns.Add("sales_person_str");
        }
        band.Columns["sales_person_str"].Header.Caption = "Sælger";
        band.Columns["sales_person_str"].Width = 100;
        band.Columns["sales_person_str"].Header.VisiblePosition = visiblePosition;
        band.Columns["sales_person_str"].Hidden = true;
        band.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        band.Columns["sales_person_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        visiblePosition = ++defaultVisibleColumnPosition;
        if (!band.Columns.Exists("AppUserName"))
        {
            band.Columns.Add("AppUserName");
        }
        // The same column is labelled "Bogført af" when the form shows the archive and "Oprettet
        // af" otherwise.
        if (this.is_archive)
        {
            band.Columns["AppUserName"].Header.Caption = "Bogført af";
        }
        else
        {
            band.Columns["AppUserName"].Header.Caption = "Oprettet af";
        }
        band.Columns["AppUserName"].Width = 100;
        band.Columns["AppUserName"].Header.VisiblePosition = visiblePosition;
        band.Columns["AppUserName"].Hidden = true;
        band.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        visiblePosition = ++defaultVisibleColumnPosition;
        // ProFormaNo, position 26, may be narrowed to 50 pixels, and like BilagsNr its filter row
        // shows no operator or clear button.
        band.Columns["ProFormaNo"].Width = 80;
        band.Columns["ProFormaNo"].MinWidth = 50;
        band.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
        band.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
        band.Columns["ProFormaNo"].Header.VisiblePosition = visiblePosition;
        band.Columns["ProFormaNo"].Hidden = true;
        band.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["sync_to_mobil"].Width = 80;
        band.Columns["sync_to_mobil"].Header.VisiblePosition = visiblePosition;
        band.Columns["sync_to_mobil"].Hidden = true;
        band.Columns["sync_to_mobil"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        // Locked is the last positioned column, at 28.
        visiblePosition = ++defaultVisibleColumnPosition;
        band.Columns["Locked"].Width = 50;
        band.Columns["Locked"].Header.VisiblePosition = visiblePosition;
        band.Columns["Locked"].Hidden = true;
        band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        // Captions are set in a separate block after all positions, so their order here has no
        // effect on column order; columns with no caption line keep the one the grid gives them.
        band.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
        band.Columns["proj_no"].Header.Caption = "ProjektNr.";
        band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
        band.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
        band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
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
        band.Columns["Subtotal"].Header.Caption = "Subtotal";
        band.Columns["Locked"].Header.Caption = "Låst";
        band.Columns["LockedBy"].Header.Caption = "Låst af";
        band.Columns["PDFEmail"].Header.Caption = "Afsender Email";
        band.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
        band.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
        band.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
        band.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
        band.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
        band.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
        band.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
        band.Columns["DayText"].Header.Caption = "Ugedag";
        band.Columns["StatusTxt"].Header.Caption = "Status";
        band.Columns["TypeTxt"].Header.Caption = "Jobtype";
        band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
        band.Columns["sales_person_str"].Header.Caption = "Sælger";
        band.Columns["ProFormaNo"].Header.Caption = "Proforma";
        // Shared grid-wide settings, applied through the ultragrid helper after the per-column
        // setup and before the layout is saved.
        ultragrid.set_grid_override_settings(
            grid_list, true, true, true, true, 
            new int?(0), 
            new AutoFitStyle?(AutoFitStyle.ExtendLastColumn),
            new CellClickAction?(CellClickAction.RowSelect),
            null, 
            new RowSelectorNumberStyle?(RowSelectorNumberStyle.VisibleIndex),
            0, true, GridNumberColorStyle.NumberPositiveRed, null);
        // Set after the shared settings, so sales_person_str is in the chooser at this point even
        // when an earlier line excluded it.
        band.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
        // df_grid_display is taken at this point, after the code defaults and shared settings but
        // before sel_displaylayout runs with the form's Name.
        this.df_grid_display = ultragrid.get_displaylayout(this.grid_list);
        // Called with this.Name as well as the grid, so what it does can differ from one form to
        // another.
        ultragrid.sel_displaylayout(this.grid_list, this.Name);
        // Set after sel_displaylayout, so header clicks sort on more than one column whatever that
        // call did to this property.
        band.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        // StatusTxt is sorted by StatusSortComparer_wo instead of the grid's default comparison of
        // its string values.
        band.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo();
        }

        /// <summary>
        /// Signature of the grid's InitializeLayout event; each time it is called, the whole layout
        /// is rebuilt.
        /// </summary>
        private void gridBilag_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The event arguments are not used; the reset works straight on this.grid_list.
            gridBilag_reset_displaylayout();
        }
    }
}
