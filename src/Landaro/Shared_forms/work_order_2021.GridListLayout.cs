/*
 * Configures the columns of the work-order list grid each time the grid initializes its layout.
 * grid_list_InitializeLayout always sets up band 0, and sets up bands 1 and 2 as well only when
 * GridViewStyle is MultiBand, using the same routine for each band. For one band, that routine
 * makes sure the computed text columns exist, then gives each listed column its position, width,
 * alignment, visibility and caption. It then passes hidden and ordered name lists to the shared
 * ultragrid helpers, stores the resulting layout in df_grid_display, and afterwards applies the
 * settings that must win over the helpers: header sorting, the status comparer, expansion
 * indicators and the view style.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Utilities;

namespace Landaro.Shared_forms
{
	public partial class work_order_2021 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Configures one band (0, 1 or 2 from the layout handler) in a fixed order: per-column
        /// settings, captions, shared helper defaults, and then the overrides that have to come
        /// after those helpers. Each column block indexes the band's Columns by key, so every name
        /// used without an Exists check has to be present in the band's bound data.
        /// </summary>
        private void grid_list_reset_displaylayout(int BandNo)
        {
            // Running visible position, incremented before each column block, so the first column
            // gets position 1. Traced through the blocks below: StatusTxt 1, BilagsNr 2,
            // BilagsDato 3, AnsvarligInit 4 and so on up to FullChildDisplayNo 30. StatusSort does
            // not advance it and gets no position.
            int VisNr = 0;

            // All column settings in this method go to this one band, so bands 1 and 2 each need
            // their own call to receive the same layout.
            UltraGridBand grid_list_Arkbasis = grid_list.DisplayLayout.Bands[BandNo];

            VisNr++;
            // StatusTxt may not come from the data source, so it is added as an unbound column
            // only when missing. A repeated call then reuses the existing column instead of adding
            // another. The same Exists/Add pattern is used for every computed text column below.
            if (!grid_list_Arkbasis.Columns.Exists("StatusTxt")) grid_list_Arkbasis.Columns.Add("StatusTxt");
            grid_list_Arkbasis.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            grid_list_Arkbasis.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            grid_list_Arkbasis.Columns["StatusTxt"].DataType = typeof(string);
            grid_list_Arkbasis.Columns["StatusTxt"].Hidden = false;
            grid_list_Arkbasis.Columns["StatusTxt"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["StatusTxt"].Width = 85;
            grid_list_Arkbasis.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["StatusTxt"].CellActivation = Activation.NoEdit;

            //skjult kolonne til sortering af statustekst
            if (!grid_list_Arkbasis.Columns.Exists("StatusSort")) grid_list_Arkbasis.Columns.Add("StatusSort");
            // Int16 column that is never shown and cannot be picked from the column chooser. It is
            // created here beside StatusTxt, whose sorting is configured at the end of the method.
            grid_list_Arkbasis.Columns["StatusSort"].DataType = typeof(Int16);
            grid_list_Arkbasis.Columns["StatusSort"].Hidden = true;
            grid_list_Arkbasis.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            VisNr++;
            // The document number gets no CellActivation here, unlike the computed columns, so its
            // edit state is left to the grid defaults and the shared helpers. The two filter
            // settings remove the filter clear button and place the filter operator inside the
            // operand cell of the filter row.
            grid_list_Arkbasis.Columns["BilagsNr"].Width = 85;
            grid_list_Arkbasis.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            grid_list_Arkbasis.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            grid_list_Arkbasis.Columns["BilagsNr"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["BilagsNr"].Hidden = false;
            grid_list_Arkbasis.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            grid_list_Arkbasis.Columns["BilagsDato"].Width = 85;
            grid_list_Arkbasis.Columns["BilagsDato"].Header.VisiblePosition = VisNr;
            // Hidden columns still get a width and a position, so they open with these values when
            // a user turns them on in the column chooser.
            grid_list_Arkbasis.Columns["BilagsDato"].Hidden = true;
            grid_list_Arkbasis.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            grid_list_Arkbasis.Columns["BilagsDato"].CellActivation = Activation.NoEdit;

            VisNr++;
            // The responsible-person text is added as an unbound, read-only plain-text column, in
            // the same way as StatusTxt.
            if (!grid_list_Arkbasis.Columns.Exists("AnsvarligInit")) grid_list_Arkbasis.Columns.Add("AnsvarligInit");
            grid_list_Arkbasis.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            grid_list_Arkbasis.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            grid_list_Arkbasis.Columns["AnsvarligInit"].DataType = typeof(string);
            grid_list_Arkbasis.Columns["AnsvarligInit"].Hidden = false;
            grid_list_Arkbasis.Columns["AnsvarligInit"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["AnsvarligInit"].Width = 100;
            grid_list_Arkbasis.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

            VisNr++;
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].Width = 85;
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].Hidden = false;
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;

            VisNr++;
            // The weekday text is added and positioned right after OpgPlanStartDate (position 6),
            // but it starts hidden.
            if (!grid_list_Arkbasis.Columns.Exists("DayText")) grid_list_Arkbasis.Columns.Add("DayText");
            grid_list_Arkbasis.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            grid_list_Arkbasis.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            grid_list_Arkbasis.Columns["DayText"].DataType = typeof(string);
            grid_list_Arkbasis.Columns["DayText"].Hidden = true;
            grid_list_Arkbasis.Columns["DayText"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["DayText"].Width = 100;
            grid_list_Arkbasis.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            grid_list_Arkbasis.Columns["DayText"].CellActivation = Activation.NoEdit;

            VisNr++;
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].Width = 85;
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].Hidden = true;
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].CellActivation = Activation.NoEdit;

            VisNr++;
            // The invoice customer columns run from position 8 to 13. Number and name are visible;
            // address, postal code and city start hidden.
            grid_list_Arkbasis.Columns["FakKundeNr"].Width = 75;
            grid_list_Arkbasis.Columns["FakKundeNr"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FakKundeNr"].Hidden = false;
            grid_list_Arkbasis.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["FakKundeNavn"].Width = 250;
            grid_list_Arkbasis.Columns["FakKundeNavn"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FakKundeNavn"].Hidden = false;
            grid_list_Arkbasis.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["KundeReference"].Width = 150;
            grid_list_Arkbasis.Columns["KundeReference"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["KundeReference"].Hidden = false;
            grid_list_Arkbasis.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["FakKundeAdr1"].Width = 150;
            grid_list_Arkbasis.Columns["FakKundeAdr1"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FakKundeAdr1"].Hidden = true;
            grid_list_Arkbasis.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["FakKundePostNr"].Width = 85;
            grid_list_Arkbasis.Columns["FakKundePostNr"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FakKundePostNr"].Hidden = true;
            grid_list_Arkbasis.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            grid_list_Arkbasis.Columns["FakKundeBy"].Width = 150;
            grid_list_Arkbasis.Columns["FakKundeBy"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FakKundeBy"].Hidden = true;
            grid_list_Arkbasis.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            // The two free-text columns get the widest width (300) because they carry descriptions
            // rather than short codes.
            grid_list_Arkbasis.Columns["OpgBeskrivelse"].Width = 300;
            grid_list_Arkbasis.Columns["OpgBeskrivelse"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["OpgBeskrivelse"].Hidden = false;
            grid_list_Arkbasis.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["OpgInternTxt"].Width = 300;
            grid_list_Arkbasis.Columns["OpgInternTxt"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["OpgInternTxt"].Hidden = false;
            grid_list_Arkbasis.Columns["OpgInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["Subtotal"].Width = 100;
            grid_list_Arkbasis.Columns["Subtotal"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["Subtotal"].Hidden = false;
            grid_list_Arkbasis.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // In a .NET custom format, the commas and the dot are placeholders; the real group and
            // decimal symbols come from the FormatInfo on the next line. For example, 1234567.5 is
            // shown as 1,234,567.50 with that provider's separators, and 0 as 0.00 because of the
            // trailing 0.00 pattern.
            grid_list_Arkbasis.Columns["Subtotal"].Format = "###,###,###,##0.00";
            grid_list_Arkbasis.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat();

            VisNr++;
            grid_list_Arkbasis.Columns["LockedBy"].Width = 85;
            grid_list_Arkbasis.Columns["LockedBy"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["LockedBy"].Hidden = false;
            grid_list_Arkbasis.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            // The job type text is another unbound, read-only column at position 18, and it is
            // visible by default.
            if (!grid_list_Arkbasis.Columns.Exists("TypeTxt")) grid_list_Arkbasis.Columns.Add("TypeTxt");
            grid_list_Arkbasis.Columns["TypeTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            grid_list_Arkbasis.Columns["TypeTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            grid_list_Arkbasis.Columns["TypeTxt"].DataType = typeof(string);
            grid_list_Arkbasis.Columns["TypeTxt"].Hidden = false;
            grid_list_Arkbasis.Columns["TypeTxt"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["TypeTxt"].Width = 100;
            grid_list_Arkbasis.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            VisNr++;
            grid_list_Arkbasis.Columns["PDFEmail"].Width = 150;
            grid_list_Arkbasis.Columns["PDFEmail"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["PDFEmail"].Hidden = true;
            grid_list_Arkbasis.Columns["PDFEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            grid_list_Arkbasis.Columns["LeveringsDato"].Width = 85;
            grid_list_Arkbasis.Columns["LeveringsDato"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["LeveringsDato"].Hidden = true;
            grid_list_Arkbasis.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            grid_list_Arkbasis.Columns["OpgTitle"].Width = 150;
            grid_list_Arkbasis.Columns["OpgTitle"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["OpgTitle"].Hidden = true;
            grid_list_Arkbasis.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            // The raw department value is hidden and kept out of the column chooser. Users only
            // ever see department_str, which is configured next.
            grid_list_Arkbasis.Columns["department"].Width = 100;
            grid_list_Arkbasis.Columns["department"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["department"].Hidden = true;
            grid_list_Arkbasis.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            VisNr++;
            if (!grid_list_Arkbasis.Columns.Exists("department_str")) grid_list_Arkbasis.Columns.Add("department_str");
            // department_str gets its caption here instead of in the caption block further down.
            // It is hidden and excluded from the chooser before the license check.
            grid_list_Arkbasis.Columns["department_str"].Header.Caption = "Afdeling";
            grid_list_Arkbasis.Columns["department_str"].Width = 100;
            grid_list_Arkbasis.Columns["department_str"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["department_str"].Hidden = true;
            grid_list_Arkbasis.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["department_str"].CellActivation = Activation.NoEdit;
            grid_list_Arkbasis.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;  //vis aldrig
            // Only when the departments module is licensed does the column become visible and
            // selectable. The assignments before this check are the fallback when the module is
            // absent, so they have to stay ahead of it.
            if (LicenseUtils.ModDepartments)
            {
                grid_list_Arkbasis.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                grid_list_Arkbasis.Columns["department_str"].Hidden = false;
            }

            VisNr++;
            // sales_person gets only a position and is hidden and excluded from the chooser. The
            // readable name is shown through sales_person_str instead.
            grid_list_Arkbasis.Columns["sales_person"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["sales_person"].Hidden = true;
            grid_list_Arkbasis.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;  //vis aldrig

            VisNr++;
            // sales_person_str is added if missing and starts hidden. Its chooser exclusion is set
            // only near the end of the method, after the shared helpers have run.
            if (!grid_list_Arkbasis.Columns.Exists("sales_person_str")) grid_list_Arkbasis.Columns.Add("sales_person_str");
            grid_list_Arkbasis.Columns["sales_person_str"].Width = 100;
            grid_list_Arkbasis.Columns["sales_person_str"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["sales_person_str"].Hidden = true;
            grid_list_Arkbasis.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["sales_person_str"].CellActivation = Activation.NoEdit;

            VisNr++;
            if (!grid_list_Arkbasis.Columns.Exists("AppUserName")) grid_list_Arkbasis.Columns.Add("AppUserName");
            grid_list_Arkbasis.Columns["AppUserName"].Width = 100;
            grid_list_Arkbasis.Columns["AppUserName"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["AppUserName"].Hidden = true;
            grid_list_Arkbasis.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            VisNr++;
            // ProFormaNo is the only column given a MinWidth, so automatic resizing cannot shrink
            // it below 50. It gets the same filter settings as BilagsNr.
            grid_list_Arkbasis.Columns["ProFormaNo"].Width = 80;
            grid_list_Arkbasis.Columns["ProFormaNo"].MinWidth = 50;
            grid_list_Arkbasis.Columns["ProFormaNo"].FilterClearButtonVisible = DefaultableBoolean.False;
            grid_list_Arkbasis.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            grid_list_Arkbasis.Columns["ProFormaNo"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["ProFormaNo"].Hidden = false;
            grid_list_Arkbasis.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            grid_list_Arkbasis.Columns["sync_to_mobil"].Width = 80;
            grid_list_Arkbasis.Columns["sync_to_mobil"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["sync_to_mobil"].Hidden = true;
            grid_list_Arkbasis.Columns["sync_to_mobil"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            grid_list_Arkbasis.Columns["Locked"].Width = 50;
            grid_list_Arkbasis.Columns["Locked"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["Locked"].Hidden = true;
            grid_list_Arkbasis.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            VisNr++;
            // The alternative number is the last positioned column (VisNr reaches 30 here). It is
            // added as unbound, read-only plain text.
            if (!grid_list_Arkbasis.Columns.Exists("FullChildDisplayNo")) grid_list_Arkbasis.Columns.Add("FullChildDisplayNo");
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].DataType = typeof(string);
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].Hidden = false;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].Header.VisiblePosition = VisNr;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].Width = 85;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].CellActivation = Activation.NoEdit;


            // Captions are set in one block after all positions. Several keys here (proj_no,
            // FakKundeTlf, FakKundeMobil, the LevKunde columns and Alfa1 to Alfa5) get no other
            // setting in this method, but they are still indexed directly, so the band must
            // contain them.
            grid_list_Arkbasis.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
            grid_list_Arkbasis.Columns["proj_no"].Header.Caption = "ProjektNr.";
            grid_list_Arkbasis.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            grid_list_Arkbasis.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            grid_list_Arkbasis.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            grid_list_Arkbasis.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            grid_list_Arkbasis.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            grid_list_Arkbasis.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            grid_list_Arkbasis.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            grid_list_Arkbasis.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            grid_list_Arkbasis.Columns["FakKundeTlf"].Header.Caption = "DebitorTlf";
            grid_list_Arkbasis.Columns["FakKundeMobil"].Header.Caption = "DebitorMobil";
            grid_list_Arkbasis.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            grid_list_Arkbasis.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            grid_list_Arkbasis.Columns["OpgTitle"].Header.Caption = "Title";
            grid_list_Arkbasis.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            grid_list_Arkbasis.Columns["Subtotal"].Header.Caption = "Subtotal";
            grid_list_Arkbasis.Columns["Locked"].Header.Caption = "Låst";
            grid_list_Arkbasis.Columns["LockedBy"].Header.Caption = "Låst af";
            grid_list_Arkbasis.Columns["PDFEmail"].Header.Caption = "Afsender Email";
            grid_list_Arkbasis.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
            grid_list_Arkbasis.Columns["KundeReference"].Header.Caption = "Kunderef.";
            grid_list_Arkbasis.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            grid_list_Arkbasis.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            grid_list_Arkbasis.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            grid_list_Arkbasis.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            grid_list_Arkbasis.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            grid_list_Arkbasis.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
            grid_list_Arkbasis.Columns["DayText"].Header.Caption = "Ugedag";
            grid_list_Arkbasis.Columns["StatusTxt"].Header.Caption = "Status";
            grid_list_Arkbasis.Columns["TypeTxt"].Header.Caption = "Jobtype";
            grid_list_Arkbasis.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            grid_list_Arkbasis.Columns["sales_person_str"].Header.Caption = "Sælger";
            grid_list_Arkbasis.Columns["ProFormaNo"].Header.Caption = "ProForma";
            grid_list_Arkbasis.Columns["FullChildDisplayNo"].Header.Caption = "Alternativ nr.";
            grid_list_Arkbasis.Columns["AppUserName"].Header.Caption = "Oprettet af";
            // The five free Alfa columns take their headers from the workorder_translate texts, so
            // their captions follow whatever those parameters hold when the layout is built.
            grid_list_Arkbasis.Columns["Alfa1"].Header.Caption = Landaro.Parameters.workorder_translate.Text1;
            grid_list_Arkbasis.Columns["Alfa2"].Header.Caption = Landaro.Parameters.workorder_translate.Text2;
            grid_list_Arkbasis.Columns["Alfa3"].Header.Caption = Landaro.Parameters.workorder_translate.Text3;
            grid_list_Arkbasis.Columns["Alfa4"].Header.Caption = Landaro.Parameters.workorder_translate.Text4;
            grid_list_Arkbasis.Columns["Alfa5"].Header.Caption = Landaro.Parameters.workorder_translate.Text5;



            // Names passed to the shared column-default helper as the hidden list, together with
            // the ordered list on the next statement.
            string[] HiddenColumns = new string[] { "BilagsNr", "proj_no", "OpgPlanStartDate", "OpgPlanSlutDate", "BilagsDato", 
						"FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "FakKundeTlf", "FakKundeMobil", "LeveringsDato", 
						"OpgBeskrivelse", "OpgTitle", "OpgInternTxt", "Subtotal", "Locked","LockedBy","PDFEmail", "sync_to_mobil",
						"Alfa1", "Alfa2", "Alfa3", "Alfa4", "Alfa5", 
						"LevKundeNr","LevKundeNavn","LevKundeAtt","LevKundeAdr1","LevKundePostNr","LevKundeBy","KundeReference","department_str",
                        "sales_person","ProFormaNo","AppUserName","TypeTxt", "FullChildDisplayNo"};
            // Second list for the same helper call. It is handed over exactly as written here.
            string[] OrderedColumns = new string[] { "StatusTxt", "BilagsNr", "AnsvarligInit", "AnsvarligInit", "OpgPlanStartDate", 
						"FakKundeNr", "FakKundeNavn", "KundeReference", "OpgBeskrivelse", "OpgInternTxt", "Subtotal", "LockedBy","LockedBy","TypeTxt", "FullChildDisplayNo" };

            // Runs after every per-column setting above, so any value this helper writes for the
            // same property replaces the one set earlier in this method.
            Landaro.Functions.ultragrid.set_grid_column_default_settings(grid_list_Arkbasis, HiddenColumns, OrderedColumns);
            string AddSummaryRows = null;
            if (BandNo == 1) AddSummaryRows = "color gray 50%"; else if (BandNo == 2) AddSummaryRows = "color gray 25%";
            // Applies grid override settings for this band: automatic resizing of all columns, row
            // selection on cell click and row selector numbering by visible index. The band number
            // is passed so the helper knows which band to target.
            Landaro.Functions.ultragrid.set_grid_override_settings(grid_list, true, true, true, true, 0, AutoFitStyle.ResizeAllColumns,CellClickAction.RowSelect, null, RowSelectorNumberStyle.VisibleIndex, BandNo);
            // Applied again after the helper calls so that this band ends with sales_person_str
            // kept out of the column chooser, whatever the helpers may have set on it.
            grid_list_Arkbasis.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;  //vis aldrig
            // df_grid_display is read after the code defaults and helper settings but before the
            // call keyed on this form's name, so it holds the layout as this method built it.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_list);
            // Called with this.Name, so the layout it works with is keyed by the form's name
            // rather than by band. It is called again for each band the handler configures.
            Landaro.Functions.ultragrid.sel_displaylayout(grid_list, this.Name);
            // Band.Layout is the grid's whole display layout, so this header-click setting applies
            // grid-wide and is written again on each band's call. With ExternalSortMulti, header
            // clicks set sort indicators on several columns, but the grid does not reorder the
            // rows itself.
            grid_list_Arkbasis.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.ExternalSortMulti; //set after override settings

            // Replaces the default comparison for StatusTxt with the work-order status comparer.
            // This is set after the helpers so it is the comparer the column ends up with.
            grid_list_Arkbasis.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo();
            // The indicator is reset first, so a ViewStyle other than MultiBand or SingleBand
            // leaves the band on the default indicator instead of a value from an earlier call.
            grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();
            // In multi-band view the expansion sign is checked only when a row is expanded. In
            // single-band view it is checked as soon as the row is displayed.
            if (GridViewStyle == ViewStyle.MultiBand)
            {
                grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            }
            else if (GridViewStyle == ViewStyle.SingleBand)
                grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
            // The view style is set at the end of every band's call with the same GridViewStyle
            // value, so calling the method several times leaves the same final view style.
            grid_list.DisplayLayout.ViewStyle = GridViewStyle;
        }

        /// <summary>
        /// Grid layout event handler that builds the band layouts from scratch each time the grid
        /// raises it.
        /// </summary>
        private void grid_list_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Band 0 is configured in every view style.
            grid_list_reset_displaylayout(0);
            // Bands 1 and 2 are configured only in multi-band view. In single-band view they keep
            // whatever layout they already had.
            if (GridViewStyle == ViewStyle.MultiBand)
            {
                grid_list_reset_displaylayout(1);
                grid_list_reset_displaylayout(2);
            }
        }
    }
}
