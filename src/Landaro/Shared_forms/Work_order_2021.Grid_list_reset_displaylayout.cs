/*
 * Sets up the columns, captions and behaviour of the work order list grid, one band at a time.
 * Each block names a column, gives it the next screen position, and sets its width, alignment,
 * visibility and whether it can be edited. Unbound columns are added first if the band does not
 * have them yet. The method then passes two column lists and the band to shared grid helpers. It
 * keeps a snapshot of the band-0 layout, loads the layout saved for this form, and last sets
 * sorting, expansion indicators and the view style. The grid's InitializeLayout event always calls
 * this for band 0, and also for bands 1 and 2 when GridViewStyle is MultiBand.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
	public partial class Work_order_2021 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the layout of band BandNo in place on Grid_list. BandNo must be an index that
		/// exists in Bands. Columns reached without an Exists check (BilagsNr, FakKundeNr,
		/// cost_price, Alfa1 and others) are read straight from the band, so the bound data must
		/// supply them. The order of the blocks below sets the left-to-right order, because each
		/// block takes the next VP_col value.
		/// </summary>
		private void Grid_list_reset_displaylayout(int BandNo)
		{
			// Running VisiblePosition counter. It is raised before the first column, so StatusTxt
			// gets 1, BilagsNr 2, BilagsDato 3, AnsvarligInit 4, and so on down the method.
			int VP_col = 0;

			// Every later setting goes through this band reference, so a call changes only the
			// band that was asked for.
			UltraGridBand VG_list = Grid_list.DisplayLayout.Bands[BandNo];

			//Band Text
			if (BandNo == 0)
			{
				// Only bands 0, 1 and 2 get a caption here. Any other BandNo keeps whatever header
				// caption it already had.
				VG_list.Header.Caption = "Hovedearbejdsordre";
			}
			else if (BandNo == 1)
			{
				VG_list.Header.Caption = "Underarbejdsordre";
			}
			else if (BandNo == 2)
			{
				VG_list.Header.Caption = "Underunderarbejdsordre";
			}

			VP_col++;

			// The Exists check lets this method run again on a band it has already configured, for
			// example on a later InitializeLayout, without adding a second StatusTxt column.
			if (!VG_list.Columns.Exists("StatusTxt"))
			{
				VG_list.Columns.Add("StatusTxt");
			}
			VG_list.Columns["StatusTxt"].Style = ColumnStyle.Default;
			VG_list.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
			// The added column is unbound, so its type is set here. Filtering and sorting then
			// treat it as text.
			VG_list.Columns["StatusTxt"].DataType = typeof(string);
			VG_list.Columns["StatusTxt"].Hidden = false;
			VG_list.Columns["StatusTxt"].Header.VisiblePosition = VP_col;
			VG_list.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// NoEdit keeps the cell read-only even though CellDisplayStyle is FullEditing just
			// above.
			VG_list.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			VG_list.Columns["StatusTxt"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

			// StatusSort is hidden and kept out of the column chooser, so the user can never show
			// it. VP_col is not raised for it, so it takes no screen slot.
			if (!VG_list.Columns.Exists("StatusSort"))
			{
				VG_list.Columns.Add("StatusSort");
			}
			VG_list.Columns["StatusSort"].DataType = typeof(Int16);
			VG_list.Columns["StatusSort"].Hidden = true;
			VG_list.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;


			VP_col++;

			// For BilagsNr the filter operator is shown next to the operand and the filter row has
			// no clear button. ProFormaNo gets the same filter settings further down.
			VG_list.Columns["BilagsNr"].Width = 85;
			VG_list.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
			VG_list.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
			VG_list.Columns["BilagsNr"].Header.VisiblePosition = VP_col;
			VG_list.Columns["BilagsNr"].Hidden = false;
			VG_list.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


			VP_col++;

			VG_list.Columns["BilagsDato"].Width = 85;
			VG_list.Columns["BilagsDato"].Header.VisiblePosition = VP_col;
			// BilagsDato is hidden but still takes position 3. If the user shows it again from the
			// column chooser, it appears in that slot rather than at the end.
			VG_list.Columns["BilagsDato"].Hidden = true;
			VG_list.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			VG_list.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			VP_col++;
			// AnsvarligInit is another unbound text column. It is added only when missing and is
			// shown read-only at position 4.
			if (!VG_list.Columns.Exists("AnsvarligInit"))
			{
				VG_list.Columns.Add("AnsvarligInit");
			}
			VG_list.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
			VG_list.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FullEditing;
			VG_list.Columns["AnsvarligInit"].DataType = typeof(string);
			VG_list.Columns["AnsvarligInit"].Hidden = false;
			VG_list.Columns["AnsvarligInit"].Header.VisiblePosition = VP_col;
			VG_list.Columns["AnsvarligInit"].Width = 100;
			VG_list.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			VP_col++;

			VG_list.Columns["OpgPlanStartDate"].Width = 85;
			VG_list.Columns["OpgPlanStartDate"].Header.VisiblePosition = VP_col;
			VG_list.Columns["OpgPlanStartDate"].Hidden = false;
			VG_list.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			VG_list.Columns["OpgPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


			VP_col++;

			// DayText is added like the other unbound columns. It starts hidden but keeps position
			// 6 between the two plan dates.
			if (!VG_list.Columns.Exists("DayText"))
			{
				VG_list.Columns.Add("DayText");
			}
			VG_list.Columns["DayText"].Style = ColumnStyle.Default;
			VG_list.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FullEditing;
			VG_list.Columns["DayText"].DataType = typeof(string);
			VG_list.Columns["DayText"].Hidden = true;
			VG_list.Columns["DayText"].Header.VisiblePosition = VP_col;
			VG_list.Columns["DayText"].Width = 100;
			VG_list.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			VG_list.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			VP_col++;

			// The hidden columns in this run (OpgPlanSlutDate, FakKundeAdr1, FakKundePostNr,
			// FakKundeBy) still use up a VP_col value each. The visible ones around them therefore
			// have gaps in their positions.
			VG_list.Columns["OpgPlanSlutDate"].Width = 85;
			VG_list.Columns["OpgPlanSlutDate"].Header.VisiblePosition = VP_col;
			VG_list.Columns["OpgPlanSlutDate"].Hidden = true;
			VG_list.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			VG_list.Columns["OpgPlanSlutDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			VP_col++;
			
			VG_list.Columns["FakKundeNr"].Width = 75;
			VG_list.Columns["FakKundeNr"].Header.VisiblePosition = VP_col;
			VG_list.Columns["FakKundeNr"].Hidden = false;
			VG_list.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["FakKundeNavn"].Width = 250;
			VG_list.Columns["FakKundeNavn"].Header.VisiblePosition = VP_col;
			VG_list.Columns["FakKundeNavn"].Hidden = false;
			VG_list.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["KundeReference"].Width = 150;
			VG_list.Columns["KundeReference"].Header.VisiblePosition = VP_col;
			VG_list.Columns["KundeReference"].Hidden = false;
			VG_list.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["FakKundeAdr1"].Width = 150;
			VG_list.Columns["FakKundeAdr1"].Header.VisiblePosition = VP_col;
			VG_list.Columns["FakKundeAdr1"].Hidden = true;
			VG_list.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


			VP_col++;

			VG_list.Columns["FakKundePostNr"].Width = 85;
			VG_list.Columns["FakKundePostNr"].Header.VisiblePosition = VP_col;
			VG_list.Columns["FakKundePostNr"].Hidden = true;
			VG_list.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


			VP_col++;

			VG_list.Columns["FakKundeBy"].Width = 150;
			VG_list.Columns["FakKundeBy"].Header.VisiblePosition = VP_col;
			VG_list.Columns["FakKundeBy"].Hidden = true;
			VG_list.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["OpgBeskrivelse"].Width = 300;
			VG_list.Columns["OpgBeskrivelse"].Header.VisiblePosition = VP_col;
			VG_list.Columns["OpgBeskrivelse"].Hidden = false;
			VG_list.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["OpgInternTxt"].Width = 300;
			VG_list.Columns["OpgInternTxt"].Header.VisiblePosition = VP_col;
			VG_list.Columns["OpgInternTxt"].Hidden = false;
			VG_list.Columns["OpgInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["Subtotal"].Width = 100;
			VG_list.Columns["Subtotal"].Header.VisiblePosition = VP_col;
			VG_list.Columns["Subtotal"].Hidden = false;
			VG_list.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			// Shows Subtotal with digit grouping and two decimals. For example, 1234567.5 shows as
			// 1,234,567.50, though the actual separator symbols come from the provider that
			// tools.NumberFormat(true) returns. The right alignment above lines the amounts up.
			VG_list.Columns["Subtotal"].Format = "###,###,###,##0.00";
			VG_list.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);



			VP_col++;

			VG_list.Columns["LockedBy"].Width = 85;
			VG_list.Columns["LockedBy"].Header.VisiblePosition = VP_col;
			VG_list.Columns["LockedBy"].Hidden = false;
			VG_list.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			// TypeTxt is added if missing, is visible and read-only. It shares this VP_col value
			// with PDFEmail, because VP_col is not raised between the two blocks.
			if (!VG_list.Columns.Exists("TypeTxt"))
			{
				VG_list.Columns.Add("TypeTxt");
			}
			VG_list.Columns["TypeTxt"].Style = ColumnStyle.Default;
			VG_list.Columns["TypeTxt"].CellDisplayStyle  = CellDisplayStyle.FullEditing;
			VG_list.Columns["TypeTxt"].DataType = typeof(string);
			VG_list.Columns["TypeTxt"].Hidden = false;
			VG_list.Columns["TypeTxt"].Header.VisiblePosition = VP_col;
			VG_list.Columns["TypeTxt"].Width = 100;
			VG_list.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["TypeTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


			VG_list.Columns["PDFEmail"].Width = 150;
			VG_list.Columns["PDFEmail"].Header.VisiblePosition = VP_col;
			VG_list.Columns["PDFEmail"].Hidden = true;
			VG_list.Columns["PDFEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["LeveringsDato"].Width = 85;
			VG_list.Columns["LeveringsDato"].Header.VisiblePosition = VP_col;
			VG_list.Columns["LeveringsDato"].Hidden = true;
			VG_list.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


			VP_col++;

			VG_list.Columns["OpgTitle"].Width = 150;
			VG_list.Columns["OpgTitle"].Header.VisiblePosition = VP_col;
			VG_list.Columns["OpgTitle"].Hidden = true;
			VG_list.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["time_entry_types_id"].Header.VisiblePosition = VP_col;
			VG_list.Columns["time_entry_types_id"].Hidden = true;
			VG_list.Columns["time_entry_types_id"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			VP_col++;

			// time_entry_types_id_str is an unbound text column that starts hidden. Its chooser
			// setting is not set here but near the end of the method.
			if (!VG_list.Columns.Exists("time_entry_types_id_str"))
			{
				VG_list.Columns.Add("time_entry_types_id_str");
			}
			VG_list.Columns["time_entry_types_id_str"].Width = 100;
			VG_list.Columns["time_entry_types_id_str"].Header.VisiblePosition = VP_col;
			VG_list.Columns["time_entry_types_id_str"].Hidden = true;
			VG_list.Columns["time_entry_types_id_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["time_entry_types_id_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


			VP_col++;

			// department follows the same pattern as time_entry_types_id: the raw value stays
			// hidden and out of the chooser, and department_str is the column offered to the user.
			VG_list.Columns["department"].Width = 100;
			VG_list.Columns["department"].Header.VisiblePosition = VP_col;
			VG_list.Columns["department"].Hidden = true;
			VG_list.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			VP_col++;

			if (!VG_list.Columns.Exists("department_str"))
			{
				VG_list.Columns.Add("department_str");
			}
			VG_list.Columns["department_str"].Header.Caption = "Afdeling";
			VG_list.Columns["department_str"].Width = 100;
			VG_list.Columns["department_str"].Header.VisiblePosition = VP_col;
			VG_list.Columns["department_str"].Hidden = true;
			VG_list.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			// department_str defaults to hidden and out of the chooser. Only when
			// LicenseUtils.Departments is true does it become visible and choosable. The order
			// matters: the exclusion is set first and only the license check turns it off.
			VG_list.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
			if (LicenseUtils.Departments)
			{
				VG_list.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
				VG_list.Columns["department_str"].Hidden = false;
			}
			
			VP_col++;

			VG_list.Columns["sales_person"].Header.VisiblePosition = VP_col;
			VG_list.Columns["sales_person"].Hidden = true;
			VG_list.Columns["sales_person"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

			VP_col++;


			if (!VG_list.Columns.Exists("sales_person_str"))
			{
				VG_list.Columns.Add("sales_person_str");
			}
			VG_list.Columns["sales_person_str"].Width = 100;
			VG_list.Columns["sales_person_str"].Header.VisiblePosition = VP_col;
			VG_list.Columns["sales_person_str"].Hidden = true;
			VG_list.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["sales_person_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			VP_col++;

			// AppUserName is added if missing and starts hidden. Unlike the other added columns it
			// gets no DataType or CellActivation setting here.
			if (!VG_list.Columns.Exists("AppUserName"))
			{
				VG_list.Columns.Add("AppUserName");
			}
			VG_list.Columns["AppUserName"].Width = 100;
			VG_list.Columns["AppUserName"].Header.VisiblePosition = VP_col;
			VG_list.Columns["AppUserName"].Hidden = true;
			VG_list.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			VP_col++;

			VG_list.Columns["ProFormaNo"].Width = 80;
			// MinWidth stops the user from dragging ProFormaNo narrower than 50, while the default
			// width is 80.
			VG_list.Columns["ProFormaNo"].MinWidth = 50;
			VG_list.Columns["ProFormaNo"].FilterClearButtonVisible = DefaultableBoolean.False;
			VG_list.Columns["ProFormaNo"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
			VG_list.Columns["ProFormaNo"].Header.VisiblePosition = VP_col;
			VG_list.Columns["ProFormaNo"].Hidden = false;
			VG_list.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

			VP_col++;

			VG_list.Columns["sync_to_mobil"].Width = 80;
			VG_list.Columns["sync_to_mobil"].Header.VisiblePosition = VP_col;
			VG_list.Columns["sync_to_mobil"].Hidden = true;
			VG_list.Columns["sync_to_mobil"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

			VP_col++;

			VG_list.Columns["Locked"].Width = 50;
			VG_list.Columns["Locked"].Header.VisiblePosition = VP_col;
			VG_list.Columns["Locked"].Hidden = true;
			VG_list.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

			VP_col++;

			// second_wo_no is the last column given an explicit position. Columns that never get a
			// VisiblePosition in this method keep whatever position the band already gives them.
			VG_list.Columns["second_wo_no"].Style = ColumnStyle.Default;
			VG_list.Columns["second_wo_no"].CellDisplayStyle = CellDisplayStyle.FullEditing;
			VG_list.Columns["second_wo_no"].Hidden = false;
			VG_list.Columns["second_wo_no"].Header.VisiblePosition = VP_col;
			VG_list.Columns["second_wo_no"].Width = 85;
			VG_list.Columns["second_wo_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			VG_list.Columns["second_wo_no"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;



			// Captions are set in a separate pass after positions and widths. Several columns here
			// (cost_price, list_price, the Moms and Rest columns, proj_no, FakKundeTlf, the
			// LevKunde columns) get only a caption, so their width, order and visibility stay as
			// the band gives them.
			VG_list.Columns["cost_price"].Header.Caption = "Kostpris";

			VG_list.Columns["list_price"].Header.Caption = "Listepris";

			VG_list.Columns["Subtotal"].Header.Caption = "Subtotal";

			VG_list.Columns["Momspligtigt"].Header.Caption = "Momspligtigt";

			VG_list.Columns["Moms"].Header.Caption = "Moms";

			VG_list.Columns["Ialt"].Header.Caption = "I alt";

			VG_list.Columns["cost_price_rest"].Header.Caption = "Kostpris (Rest)";

			VG_list.Columns["list_price_rest"].Header.Caption = "Listepris (Rest)";

			VG_list.Columns["SubtotalRest"].Header.Caption = "Subtotal (Rest)";

			VG_list.Columns["MomspligtigtRest"].Header.Caption = "Momspligtigt (Rest)";

			VG_list.Columns["MomsRest"].Header.Caption = "Moms (Rest)";

			VG_list.Columns["IaltRest"].Header.Caption = "I alt (Rest)";

			VG_list.Columns["BilagsNr"].Header.Caption = "ArbejdsordreNr.";

			VG_list.Columns["proj_no"].Header.Caption = "ProjektNr.";

			VG_list.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";

			VG_list.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";

			VG_list.Columns["BilagsDato"].Header.Caption = "Dato";

			VG_list.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";

			VG_list.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";

			VG_list.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";

			VG_list.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";

			VG_list.Columns["FakKundeBy"].Header.Caption = "DebitorBy";

			VG_list.Columns["FakKundeTlf"].Header.Caption = "DebitorTlf";

			VG_list.Columns["FakKundeMobil"].Header.Caption = "DebitorMobil";

			VG_list.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";

			VG_list.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";

			VG_list.Columns["OpgTitle"].Header.Caption = "Title";

			VG_list.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";

			VG_list.Columns["Locked"].Header.Caption = "Låst";

			VG_list.Columns["LockedBy"].Header.Caption = "Låst af";

			VG_list.Columns["PDFEmail"].Header.Caption = "Afsender Email";

			VG_list.Columns["sync_to_mobil"].Header.Caption = "Mobil app";

			VG_list.Columns["KundeReference"].Header.Caption = "Kundereference";

			VG_list.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";

			VG_list.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";

			VG_list.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";

			VG_list.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";

			VG_list.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";

			VG_list.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";

			VG_list.Columns["DayText"].Header.Caption = "Ugedag";

			VG_list.Columns["StatusTxt"].Header.Caption = "Status";

			VG_list.Columns["TypeTxt"].Header.Caption = "Jobtype";

			VG_list.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";

			VG_list.Columns["sales_person_str"].Header.Caption = "Sælger";

			VG_list.Columns["ProFormaNo"].Header.Caption = "ProForma";

			VG_list.Columns["second_wo_no"].Header.Caption = "Sagsnr.";

			VG_list.Columns["time_entry_types_id_str"].Header.Caption = "Timetype";

			VG_list.Columns["AppUserName"].Header.Caption = "Oprettet af";
			// The headings of the five Alfa columns are not fixed text. They come from
			// workorder_translate.Text1 to Text5.
			VG_list.Columns["Alfa1"].Header.Caption = workorder_translate.Text1;
			VG_list.Columns["Alfa2"].Header.Caption = workorder_translate.Text2;
			VG_list.Columns["Alfa3"].Header.Caption = workorder_translate.Text3;
			VG_list.Columns["Alfa4"].Header.Caption = workorder_translate.Text4;
			VG_list.Columns["Alfa5"].Header.Caption = workorder_translate.Text5;

			// These names, together with the filter list below, are the input to
			// set_grid_column_default_settings. Both lists include columns that were hidden above,
			// such as BilagsDato and the LevKunde fields.
			string[] Default_Visible_Columns = new string[] { "StatusTxt"
															, "BilagsNr"
															, "AnsvarligInit"
															, "proj_no"
															, "OpgPlanStartDate"
															, "OpgPlanSlutDate"
															, "BilagsDato"
															, "FakKundeNr"
															, "FakKundeNavn"
															, "FakKundeAdr1"
															, "FakKundePostNr"
															, "FakKundeBy"
															, "FakKundeTlf"
															, "FakKundeMobil"
															, "LeveringsDato"
															, "OpgBeskrivelse"
															, "OpgTitle"
															, "OpgInternTxt"
															, "Locked"
															, "LockedBy"
															, "PDFEmail"
															, "sync_to_mobil"
															, "Alfa1"
															, "Alfa2"
															, "Alfa3"
															, "Alfa4"
															, "Alfa5"
															, "LevKundeNr"
															, "LevKundeNavn"
															, "LevKundeAtt"
															, "LevKundeAdr1"
															, "LevKundePostNr"
															, "LevKundeBy"
															, "KundeReference"
															, "department_str"
															, "ProFormaNo"
															, "AppUserName"
															, "TypeTxt"
															, "second_wo_no"
															, "Subtotal"
															, "Momspligtigt"
															, "Moms"
															, "Ialt"
															, "SubtotalRest"
															, "MomspligtigtRest"
															, "MomsRest"
															, "IaltRest"
															, "cost_price"
															, "cost_price_rest"
															, "list_price"
															, "list_price_rest"

			};


			// Column names that are handed to the same helper as its filter list. LockedBy appears
			// twice in this list.
			string[] Default_Filter_Columns = new[] { "StatusTxt"
													, "BilagsNr"
													, "AnsvarligInit"
													, "OpgPlanStartDate"
													, "FakKundeNr"
													, "FakKundeNavn"
													, "KundeReference"
													, "OpgBeskrivelse"
													, "OpgInternTxt"
													, "Subtotal"
													, "LockedBy"
													, "LockedBy"
													, "TypeTxt"
													, "second_wo_no"
			};

			// Called after all per-column settings, so the helper sees the band already set up by
			// this method.
			ultragrid.set_grid_column_default_settings( VG_list
													 , Default_Visible_Columns
													 , Default_Filter_Columns
													 );

			// Applies the shared override settings to the whole grid, passing BandNo so the helper
			// knows which band this call is for.
			ultragrid.set_grid_override_settings( Grid_list, true, true, true, true, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect, null, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.SelectedRowSequentialNumber, BandNo, true, GridNumberColorStyle.Both );
			// These two assignments come after both helper calls. Whatever those helpers set for
			// the chooser flag, time_entry_types_id_str and sales_person_str end up choosable,
			// even though both start hidden.
			VG_list.Columns["time_entry_types_id_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
			VG_list.Columns["sales_person_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
			// df_grid_display is filled only for band 0. It is taken after the default column
			// settings are in place and before the saved layout is loaded, so it holds the layout
			// this method builds rather than the user's saved one.
			if (BandNo == 0)
			{
				df_grid_display = ultragrid.get_displaylayout( Grid_list );
			}
			// Loads the saved layout for the grid, keyed by this form's Name. The steps below run
			// after it, so their values are the last ones this method assigns.
			ultragrid.sel_displaylayout( Grid_list, this.Name );

			// Clicking headers can sort by more than one column. The StatusTxt column is sorted
			// with StatusSortComparer_wo, and a new comparer instance is created on each call.
			VG_list.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			VG_list.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo();

			// The indicator is reset first, so a view style other than MultiBand or SingleBand
			// keeps the default after reset. MultiBand shows the indicator until the row is
			// expanded, and SingleBand never shows it.
			Grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();
			if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
			{
				Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
			}
			else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
			{
				Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
			}

			// Assigned on every band call with the same GridViewStyle value, so the last call
			// leaves the grid in that view style.
			Grid_list.DisplayLayout.ViewStyle = GridViewStyle;
		}

		/// <summary>
		/// Configures band 0 on every layout initialization. Bands 1 and 2 are configured only in
		/// MultiBand view, and then they must exist and carry the same column keys as band 0,
		/// because the reset method reads those columns by name.
		/// </summary>
		private void Grid_list_InitializeLayout( object sender, InitializeLayoutEventArgs e )
		{

			Grid_list_reset_displaylayout( 0 );
			if( GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand )
			{
				Grid_list_reset_displaylayout( 1 );
				Grid_list_reset_displaylayout( 2 );
			}
		}
	}
}
