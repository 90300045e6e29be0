/*
 * Builds the column layout of the work-order list grid one band at a time: it creates any missing
 * calculated columns, then sets each column's width, visibility, alignment, editing state and
 * display order, and gives each one a Danish header caption. The grid's InitializeLayout handler
 * always calls the builder for band 0, and also for bands 1 and 2 when the grid is in multi-band
 * view. After the columns, the builder passes two name lists and the band's shading to shared grid
 * helpers. It then sets the expansion indicators and view style, stores the resulting layout in
 * df_grid_display, and asks sel_displaylayout to apply a layout keyed by the form's Name.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Landaro.Parameters;
using Landaro.Utilities;

using ToolLib;
using Landaro.BusinessLogic;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Configures the band at index BandNo of grid_list. Only the columns guarded by Exists are
        /// created here; every other column named below must already exist in the band, because it
        /// is reached only through the key indexer. The Exists guards let the method run again on
        /// the same band without adding a second column under the same key.
        /// </summary>
        private void grid_list_reset_displaylayout(int BandNo)
        {
            // cntr sets the display order. It is incremented before each column that is given a
            // position, so that column's VisiblePosition is the new count.
            int cntr = 0;
            UltraGridBand oBand = grid_list.DisplayLayout.Bands[BandNo];
            // The first increment gives StatusTxt position 1 and BilagsNr position 2; StatusSort
            // gets no position of its own.
            cntr++;
            if (!oBand.Columns.Exists("StatusTxt"))
                oBand.Columns.Add("StatusTxt");
            // FullEditing draws the cell with its full editor, and Activation.Disabled then stops
            // the user from entering it, so the status text is shown but cannot be edited.
            oBand.Columns["StatusTxt"].Style = ColumnStyle.Default;
            oBand.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            oBand.Columns["StatusTxt"].DataType = typeof(string);
            oBand.Columns["StatusTxt"].Hidden = false;
            oBand.Columns["StatusTxt"].Header.VisiblePosition = cntr;
            oBand.Columns["StatusTxt"].Width = 85;
            oBand.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["StatusTxt"].CellActivation = Activation.Disabled;

            // StatusSort is a hidden Int16 column that never appears in the column chooser; it is
            // created here so that it exists on every band this method sets up.
            if (!oBand.Columns.Exists("StatusSort"))
                oBand.Columns.Add("StatusSort");            
            oBand.Columns["StatusSort"].DataType = typeof(System.Int16);
            oBand.Columns["StatusSort"].Hidden = true;
            oBand.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            cntr++;
            oBand.Columns["BilagsNr"].Width = 85;
            // No filter clear button, and the filter operator is drawn next to the operand in the
            // filter row; proj_no and ProFormaNo get the same two settings below.
            oBand.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            oBand.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            oBand.Columns["BilagsNr"].Header.VisiblePosition = cntr;
            oBand.Columns["BilagsNr"].Hidden = false;
            oBand.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            cntr++;
            oBand.Columns["BilagsDato"].Width = 85;
            oBand.Columns["BilagsDato"].Header.VisiblePosition = cntr;
            // BilagsDato is hidden but still gets a position, so if the user shows it, it appears
            // right after BilagsNr; the other hidden, positioned columns work the same way.
            oBand.Columns["BilagsDato"].Hidden = true;
            oBand.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;
            oBand.Columns["BilagsDato"].CellActivation = Activation.Disabled;

            //-------------------------------
            if (LicenseUtils.ModProjekt)
            {
                // cntr only moves when the project module is licensed, so every later position
                // shifts with it. With the license, proj_no is 4 and AnsvarligInit is 5; without
                // it, AnsvarligInit is 4. Only the relative order of the columns stays fixed.
                cntr++;
                oBand.Columns["proj_no"].Width = 85;
                oBand.Columns["proj_no"].FilterClearButtonVisible = DefaultableBoolean.False;
                oBand.Columns["proj_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                oBand.Columns["proj_no"].Header.VisiblePosition = cntr;
                oBand.Columns["proj_no"].Hidden = true;
                oBand.Columns["proj_no"].CellAppearance.TextHAlign = HAlign.Center;
            }

            //-------------------------------
            cntr++;
            // AnsvarligInit, DayText, TypeTxt and FullChildDisplayNo use the same pattern as
            // StatusTxt: create if missing, set string type, draw the full editor and disable
            // activation.
            if (!oBand.Columns.Exists("AnsvarligInit"))
                oBand.Columns.Add("AnsvarligInit");
            oBand.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            oBand.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            oBand.Columns["AnsvarligInit"].DataType = typeof(string);
            oBand.Columns["AnsvarligInit"].Hidden = false;
            oBand.Columns["AnsvarligInit"].Header.VisiblePosition = cntr;
            oBand.Columns["AnsvarligInit"].Width = 100;
            oBand.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["AnsvarligInit"].CellActivation = Activation.Disabled;
            //-------------------------------
            cntr++;
            oBand.Columns["OpgPlanStartDate"].Width = 85;
            oBand.Columns["OpgPlanStartDate"].Header.VisiblePosition = cntr;
            oBand.Columns["OpgPlanStartDate"].Hidden = false;
            oBand.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Right;
            oBand.Columns["OpgPlanStartDate"].CellActivation = Activation.Disabled;
            //-------------------------------
            cntr++;
            // DayText is created and typed but stays hidden by default, with its text aligned
            // right like the date columns next to it.
            if (!oBand.Columns.Exists("DayText"))
                oBand.Columns.Add("DayText");
            oBand.Columns["DayText"].Style = ColumnStyle.Default;
            oBand.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            oBand.Columns["DayText"].DataType = typeof(string);
            oBand.Columns["DayText"].Hidden = true;
            oBand.Columns["DayText"].Header.VisiblePosition = cntr;
            oBand.Columns["DayText"].Width = 100;
            oBand.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Right;
            oBand.Columns["DayText"].CellActivation = Activation.Disabled;
            //-------------------------------
            cntr++;
            oBand.Columns["OpgPlanSlutDate"].Width = 85;
            oBand.Columns["OpgPlanSlutDate"].Header.VisiblePosition = cntr;
            oBand.Columns["OpgPlanSlutDate"].Hidden = true;
            oBand.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = HAlign.Right;
            oBand.Columns["OpgPlanSlutDate"].CellActivation = Activation.Disabled;
            //-------------------------------
            cntr++;
            oBand.Columns["FakKundeNr"].Width = 75;
            oBand.Columns["FakKundeNr"].Header.VisiblePosition = cntr;
            oBand.Columns["FakKundeNr"].Hidden = false;
            oBand.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["FakKundeNavn"].Width = 250;
            oBand.Columns["FakKundeNavn"].Header.VisiblePosition = cntr;
            oBand.Columns["FakKundeNavn"].Hidden = false;
            oBand.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["KundeReference"].Width = 150;
            oBand.Columns["KundeReference"].Header.VisiblePosition = cntr;
            oBand.Columns["KundeReference"].Hidden = false;
            oBand.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["FakKundeAdr1"].Width = 150;
            oBand.Columns["FakKundeAdr1"].Header.VisiblePosition = cntr;
            oBand.Columns["FakKundeAdr1"].Hidden = true;
            oBand.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["FakKundePostNr"].Width = 85;
            oBand.Columns["FakKundePostNr"].Header.VisiblePosition = cntr;
            oBand.Columns["FakKundePostNr"].Hidden = true;
            oBand.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Right;
            //-------------------------------
            cntr++;
            oBand.Columns["FakKundeBy"].Width = 150;
            oBand.Columns["FakKundeBy"].Header.VisiblePosition = cntr;
            oBand.Columns["FakKundeBy"].Hidden = true;
            oBand.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;

            oBand.Columns["OpgBeskrivelse"].Width = 300;
            oBand.Columns["OpgBeskrivelse"].Header.VisiblePosition = cntr;
            oBand.Columns["OpgBeskrivelse"].Hidden = false;
            oBand.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["OpgInternTxt"].Width = 300;
            oBand.Columns["OpgInternTxt"].Header.VisiblePosition = cntr;
            oBand.Columns["OpgInternTxt"].Hidden = false;
            oBand.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["Subtotal"].Width = 100;
            oBand.Columns["Subtotal"].Header.VisiblePosition = cntr;
            oBand.Columns["Subtotal"].Hidden = false;
            oBand.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Center;
            // In a .NET custom format the comma is a group placeholder and the period is a decimal
            // placeholder, so 1234567.5 becomes "1,234,567.50". With a provider that uses "." for
            // groups and "," for decimals it becomes "1.234.567,50". The number always shows at
            // least one integer digit and two decimals.
            oBand.Columns["Subtotal"].Format = "###,###,###,##0.00";
            // The group and decimal symbols used by the Format string come from this provider.
            oBand.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);
            //-------------------------------
            cntr++;
            oBand.Columns["LockedBy"].Width = 85;
            oBand.Columns["LockedBy"].Header.VisiblePosition = cntr;
            oBand.Columns["LockedBy"].Hidden = false;
            oBand.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;
            //---------------
            cntr++;
            if (!oBand.Columns.Exists("TypeTxt"))
                oBand.Columns.Add("TypeTxt");
            oBand.Columns["TypeTxt"].Style = ColumnStyle.Default;
            oBand.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            oBand.Columns["TypeTxt"].DataType = typeof(string);
            oBand.Columns["TypeTxt"].Hidden = false;
            oBand.Columns["TypeTxt"].Header.VisiblePosition = cntr;
            oBand.Columns["TypeTxt"].Width = 100;
            oBand.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["TypeTxt"].CellActivation = Activation.Disabled;
            //-------------------------------
            //-------------------------------
            cntr++;
            oBand.Columns["PDFEmail"].Width = 150;
            oBand.Columns["PDFEmail"].Header.VisiblePosition = cntr;
            oBand.Columns["PDFEmail"].Hidden = true;
            oBand.Columns["PDFEmail"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            oBand.Columns["LeveringsDato"].Width = 85;
            oBand.Columns["LeveringsDato"].Header.VisiblePosition = cntr;
            oBand.Columns["LeveringsDato"].Hidden = true;
            oBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Right;
            //-------------------------------
            cntr++;
            oBand.Columns["OpgTitle"].Width = 150;
            oBand.Columns["OpgTitle"].Header.VisiblePosition = cntr;
            oBand.Columns["OpgTitle"].Hidden = true;
            oBand.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            cntr++;
            // The raw department value is hidden and kept out of the column chooser;
            // department_str below is the column the user can see.
            oBand.Columns["department"].Width = 100;
            oBand.Columns["department"].Header.VisiblePosition = cntr;
            oBand.Columns["department"].Hidden = true;
            oBand.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //-------------------------------
            cntr++;
            // department_str starts hidden and out of the chooser. Only the departments license
            // makes it visible and selectable, so without that license the user cannot show it at
            // all.
            if (!oBand.Columns.Exists("department_str"))
                oBand.Columns.Add("department_str");
            oBand.Columns["department_str"].Header.Caption = "Afdeling";
            oBand.Columns["department_str"].Width = 100;
            oBand.Columns["department_str"].Header.VisiblePosition = cntr;
            oBand.Columns["department_str"].Hidden = true;
            oBand.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["department_str"].CellActivation = Activation.Disabled;
            oBand.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            if (LicenseUtils.ModDepartments)
            {
                oBand.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                oBand.Columns["department_str"].Hidden = false;
            }

            //-------------------------------
            cntr++;
            // The raw sales_person value gets a position but stays hidden and out of the chooser;
            // sales_person_str is the visible column.
            oBand.Columns["sales_person"].Header.VisiblePosition = cntr;
            oBand.Columns["sales_person"].Hidden = true;
            oBand.Columns["sales_person"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            //-------------------------------
            cntr++;
            // sales_person_str is not excluded from the chooser here; its chooser setting is set
            // after the shared helper calls further down.
            if (!oBand.Columns.Exists("sales_person_str"))
                oBand.Columns.Add("sales_person_str");
            oBand.Columns["sales_person_str"].Width = 100;
            oBand.Columns["sales_person_str"].Header.VisiblePosition = cntr;
            oBand.Columns["sales_person_str"].Hidden = true;
            oBand.Columns["sales_person_str"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["sales_person_str"].CellActivation = Activation.Disabled;
            //-------------------------------
            cntr++;
            if (!oBand.Columns.Exists("AppUserName"))
                oBand.Columns.Add("AppUserName");
            oBand.Columns["AppUserName"].Width = 100;
            oBand.Columns["AppUserName"].Header.VisiblePosition = cntr;
            oBand.Columns["AppUserName"].Hidden = true;
            oBand.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Left;
            //-------------------------------
            //-------------------------------

            cntr++;
            // MinWidth keeps the user from shrinking ProForma below 50 pixels when resizing
            // columns.
            oBand.Columns["ProFormaNo"].Width = 80;
            oBand.Columns["ProFormaNo"].MinWidth = 50;
            oBand.Columns["ProFormaNo"].FilterClearButtonVisible = DefaultableBoolean.False;
            oBand.Columns["ProFormaNo"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            oBand.Columns["ProFormaNo"].Header.VisiblePosition = cntr;
            oBand.Columns["ProFormaNo"].Hidden = false;
            oBand.Columns["ProFormaNo"].CellAppearance.TextHAlign = HAlign.Right;
            //-------------------------------
            cntr++;
            oBand.Columns["sync_to_mobil"].Width = 80;
            oBand.Columns["sync_to_mobil"].Header.VisiblePosition = cntr;
            oBand.Columns["sync_to_mobil"].Hidden = true;
            oBand.Columns["sync_to_mobil"].CellAppearance.TextHAlign = HAlign.Right;
            //-------------------------------
            cntr++;
            oBand.Columns["Locked"].Width = 50;
            oBand.Columns["Locked"].Header.VisiblePosition = cntr;
            oBand.Columns["Locked"].Hidden = true;
            oBand.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Right;
            //-------------------------------
            cntr++;
            // FullChildDisplayNo is the last positioned column. Its position is the final value of
            // cntr, which is one lower when the project module is not licensed.
            if (!oBand.Columns.Exists("FullChildDisplayNo"))
                oBand.Columns.Add("FullChildDisplayNo");
            oBand.Columns["FullChildDisplayNo"].Style = ColumnStyle.Default;
            oBand.Columns["FullChildDisplayNo"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            oBand.Columns["FullChildDisplayNo"].DataType = typeof(string);
            oBand.Columns["FullChildDisplayNo"].Hidden = false;
            oBand.Columns["FullChildDisplayNo"].Header.VisiblePosition = cntr;
            oBand.Columns["FullChildDisplayNo"].Width = 85;
            oBand.Columns["FullChildDisplayNo"].CellAppearance.TextHAlign = HAlign.Left;
            oBand.Columns["FullChildDisplayNo"].CellActivation = Activation.Disabled;


            //---Headers--
            oBand.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
            // The proj_no caption is set whatever the project license, so the proj_no column must
            // exist in the band even when the license block above is skipped.
            oBand.Columns["proj_no"].Header.Caption = "ProjektNr.";
            oBand.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            oBand.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            oBand.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            oBand.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            oBand.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            oBand.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            oBand.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            oBand.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            oBand.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            oBand.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            oBand.Columns["OpgTitle"].Header.Caption = "Title";
            oBand.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            oBand.Columns["Subtotal"].Header.Caption = "Subtotal";
            oBand.Columns["Locked"].Header.Caption = "Låst";
            oBand.Columns["LockedBy"].Header.Caption = "Låst af";
            oBand.Columns["PDFEmail"].Header.Caption = "Afsender Email";
            oBand.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
            oBand.Columns["KundeReference"].Header.Caption = "Kunderef.";
            // The Lev* columns get captions only. They keep the width, position and visibility
            // they already had, apart from whatever the shared helper does with them through
            // col_vposi.
            oBand.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            oBand.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            oBand.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            oBand.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            oBand.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            oBand.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
            oBand.Columns["DayText"].Header.Caption = "Ugedag";
            oBand.Columns["StatusTxt"].Header.Caption = "Status";
            oBand.Columns["TypeTxt"].Header.Caption = "Jobtype";
            oBand.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            oBand.Columns["sales_person_str"].Header.Caption = "Sælger";
            oBand.Columns["ProFormaNo"].Header.Caption = "ProForma";
            oBand.Columns["FullChildDisplayNo"].Header.Caption = "Alternativ nr.";
            oBand.Columns["AppUserName"].Header.Caption = "Oprettet af";
            // The Alfa1 to Alfa5 captions come from workorder_translate rather than fixed text, so
            // these free-text fields carry whatever labels that object supplies.
            oBand.Columns["Alfa1"].Header.Caption = workorder_translate.Text1;
            oBand.Columns["Alfa2"].Header.Caption = workorder_translate.Text2;
            oBand.Columns["Alfa3"].Header.Caption = workorder_translate.Text3;
            oBand.Columns["Alfa4"].Header.Caption = workorder_translate.Text4;
            oBand.Columns["Alfa5"].Header.Caption = workorder_translate.Text5;
            //---Headers--



            //-------------------------------

            string[] col_vposi = new string[]{
                            "BilagsNr",
                            "proj_no",
                            "OpgPlanStartDate",
                            "OpgPlanSlutDate",
                            "BilagsDato",
                            "FakKundeNr",
                            "FakKundeNavn",
                            "FakKundeAdr1",
                            "FakKundePostNr",
                            "FakKundeBy",
                            "LeveringsDato",
                            "OpgBeskrivelse",
                            "OpgTitle",
                            "OpgInternTxt",
                            "Subtotal",
                            "Locked",
                            "LockedBy",
                            "PDFEmail",
                            "sync_to_mobil",
                            "Alfa1",
                            "Alfa2",
                            "Alfa3",
                            "Alfa4",
                            "Alfa5",
                            "LevKundeNr",
                            "LevKundeNavn",
                            "LevKundeAtt",
                            "LevKundeAdr1",
                            "LevKundePostNr",
                            "LevKundeBy",
                            "KundeReference",
                            "department_str",
                            "sales_person",
                            "ProFormaNo",
                            "AppUserName"
                        };
            // Every name here is a column set to Hidden = false above. ProFormaNo, which is also
            // shown, and department_str, which is shown under the departments license, appear only
            // in col_vposi. Both arrays go to the shared helper with the band.
            string[] col_vhide = new string[]{
                            "StatusTxt",
                            "BilagsNr",
                            "AnsvarligInit",
                            "AnsvarligInit",
                            "OpgPlanStartDate",
                            "FakKundeNr",
                            "FakKundeNavn",
                            "KundeReference",
                            "OpgBeskrivelse",
                            "OpgInternTxt",
                            "Subtotal",
                            "LockedBy",
                            "LockedBy",
                            "TypeTxt",
                            "FullChildDisplayNo"
                        };

            // Runs after all per-column settings and captions, so the helper works on the
            // configured columns. Both name arrays are rebuilt on every call.
            Landaro.Functions.ultragrid.set_grid_column_default_settings(oBand, col_vposi, col_vhide); ;

            // The row shading depends on nesting depth: band 0 passes null, band 1 passes "color
            // gray 50%", band 2 passes "color gray 25%". Any other band number also passes null.
            string level_background_color = null;
            if (BandNo == 1)
            {
                level_background_color = "color gray 50%";
            }
            else if (BandNo == 2)
            {
                level_background_color = "color gray 25%";
            }
            // The fixed arguments are the same for every band; only the shading string and BandNo
            // change from one call to the next.
            Landaro.Functions.ultragrid.set_grid_override_settings(grid_list, true, true, true, true, 23, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.VisibleIndex, level_background_color, BandNo);

            // This runs after both helper calls, so any chooser setting they gave sales_person_str
            // is replaced and the column stays selectable in the chooser.
            oBand.Columns["sales_person_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            // The expansion indicator is reset first, so a GridViewStyle other than MultiBand or
            // SingleBand leaves the band with the default indicator rather than one from an
            // earlier call.
            grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();
            // In multi-band view each row shows an expansion indicator that is checked when the
            // row is expanded. In single-band view no indicator is shown.
            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            }
            else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
                grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = ShowExpansionIndicator.Never;


            // ViewStyle belongs to the whole layout, not to the band, so each call of this method
            // sets it again to the same GridViewStyle.
            grid_list.DisplayLayout.ViewStyle = GridViewStyle;

            // The layout is captured before sel_displaylayout runs, so df_grid_display holds the
            // layout this method built, not the one that call applies.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_list);

            // The layout is looked up by the form's Name, so renaming the form changes which
            // layout is selected.
            Landaro.Functions.ultragrid.sel_displaylayout(grid_list, this.Name);

            // oBand.Layout is the grid's layout, so this override turns on multi-column sorting
            // from header clicks for the whole grid.
            oBand.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            // Set last, after the layout is selected, so sorting by the Status header uses
            // StatusSortComparer rather than a plain text comparison of StatusTxt.
            oBand.Columns["StatusTxt"].SortComparer = new StatusSortComparer();
        }

        /// <summary>
        /// Runs when the grid raises InitializeLayout. It always configures band 0, and configures
        /// the child bands only in multi-band view.
        /// </summary>
        private void grid_list_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Band 0 is configured first, because each call sets the layout-wide view style and
            // captures the layout anyway.
            grid_list_reset_displaylayout(0);
            // In multi-band view, bands 1 and 2 must exist in the layout, since they are indexed
            // directly. In single-band view, only band 0 gets column settings.
            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                grid_list_reset_displaylayout(1);
                grid_list_reset_displaylayout(2);
            }
        }

    }
}
